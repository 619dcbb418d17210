%
O1000 (the controller stand-in's loaded program: a 20 x 12 plate, one rounded corner, a round hole)
G90 G20 G54
G0 Z0.5
G0 X0 Y0
G1 Z-0.25 F60
G1 X20 Y0 F120
G1 X20 Y10
G3 X18 Y12 I-2 J0
G1 X0 Y12
G1 X0 Y0
G0 Z0.5
G0 X6 Y6
G1 Z-0.5
G2 X6 Y6 I2 J0 ; full circle
G0 Z0.5
M30
%
