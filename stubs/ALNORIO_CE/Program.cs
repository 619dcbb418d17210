// Stands in for the controller OS update (ALNORIO_CE.exe, a Windows CE program): it carries file
// version 5.4.0.0 for the Smart Console's update check and does nothing when run.
static class Program
{
    static void Main() { }
}
