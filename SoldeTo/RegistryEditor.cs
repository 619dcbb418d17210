using System;
using System.Linq;



using Microsoft.Win32;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace SoldeTo
    {
    public class RegistryEditor
        {

        // define struct that will hold our last ten used machines.
        public struct LAST10
            {
            public string DeviceName;
            public string EasyName;
            }

        /// <summary>
        /// Fixed capacity of ten machines. Only the first L10Count slots hold live entries; later
        /// slots can keep stale data after a delete.
        /// </summary>
        public LAST10[] L10 = new LAST10[10];
        public int L10Count = 0;


        public string GetLocalIP()
            {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces(); // Pretty costly...
            string localadds = "";


            foreach(NetworkInterface ni in interfaces)
                {
                if(ni.OperationalStatus == OperationalStatus.Up)
                    {
                    // Adapters are filtered by description text, so an adapter whose name lacks
                    // these words is kept.
                    if(!ni.Description.Contains("Virtual") &&
                    !ni.Description.Contains("Pseudo") &&
                    !ni.Description.Contains("Loopback"))
                        {
                        foreach(UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                            {

                            // Each address overwrites the last, so the result is the final unicast
                            // address of the last matching adapter. It may be IPv6, and it is an
                            // empty string when nothing matches.
                            localadds = ip.Address.ToString();
                            }
                        }
                    }
                }

            return localadds;


            }




        public void BuildLast10()
            {

            string Last10 = ReadRegistryIPKey("LAST10");

            // "Bad" is the marker ReadRegistryIPKey returns when the value is missing or
            // unreadable.
            if(Last10 == "Bad")
                {
                L10Count = 0;
                return;
                }


            int Last10Index = 0;
            int L10Index = 0;

            // Device and friendly names are joined with '~', so neither may contain that character
            // or the pairs shift out of step.
            string[] Last10Array = Last10.Split('~');

            // Entries are stored as alternating device and friendly names, so each pass consumes
            // two array items. A last item without its pair, as in "A~B~C", is skipped.
            while(Last10Index + 1 < Last10Array.Length && L10Index < 10)
                {
                L10[L10Index].DeviceName = Last10Array[Last10Index];
                Last10Index += 1;
                L10[L10Index].EasyName = Last10Array[Last10Index];

                Last10Index += 1;
                L10Index += 1;
                }
            L10Count = L10Index;
            }

        public void AddToLast10(string DName, string EName)
            {

            int k = 0;

            // Check if our DName already exists in the list...

            while(k < L10Count && k < 10)
                {
                if(L10[k].DeviceName == DName)
                    {
                    L10[k].EasyName = EName;
                    SaveEasyNames();
                    return;
                    }
                k += 1;
                }

            // When all ten slots are full and the name is new, the oldest entry (slot 0) is dropped
            // to make room at the end.
            if(k == 10)
                {
                Array.Copy(L10, 1, L10, 0, 9);
                k = 9;
                }

            if(k < 10)
                {
                L10[k].DeviceName = DName;
                L10[k].EasyName = EName;
                L10Count = k + 1;
                }

            SaveEasyNames();
            }

        public void DeleteFromLast10(string DName)
            {
            for (int k = 0; k < L10Count && k < 10; k ++)
                {
                if (L10[k].DeviceName == DName)
                    {
                    // Every entry after the match moves up one slot. The last live slot keeps its
                    // old copy, and only the count drop hides it.
                    k += 1;

                    // Move all the names up...
                    for(; k < L10Count && k < 10; k ++)
                        {
                        L10[k - 1] = L10[k];
                        }

                    L10Count -= 1;
                    SaveEasyNames();
                    return;
                    }
                }

            }


        public void SaveEasyNames()
            {

            int k = 0;

            // An empty list saves an empty value, which BuildLast10 reads as no entries.
            string Last10 = L10Count > 0 ? L10[k].DeviceName + "~" + L10[k].EasyName : "";
            k += 1;
            while(k < L10Count)
                {
                Last10 = Last10 + "~" + L10[k].DeviceName + "~" + L10[k].EasyName;
                k += 1;
                }

            WriteRegistryIPKey("LAST10", Last10);
            
            }


        public string GetEasyName(string DeviceName)
            {
            int k = 0;
            // Only the live entries are scanned; slots past L10Count may hold stale data.
            while(k < L10Count)
                {    
                if(L10[k].DeviceName == DeviceName)
                    {
                    return L10[k].EasyName;
                    }
                k+=1;
                }

            // Fallback friendly name for a device not in the list.
            return "CNC Router";

            }


      

        //////////////////////////			Registry Read Functions
        //
        // Function for reading a value from the registry
        //
        // @Argument:	KeyName (string)
        //
        // @Locals:		None
        //
        // @Description:This function opens up the application's registry key and returns the
        //				value stored under the given name.
        //
        // @Returns:	string - containing the registry value, or "Bad" if it is not available.
        //
        public string ReadRegistryIPKey(string KeyName)
            {

            try
                {
                
                    //Check for the folder and create it if necessary....
                    var key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO");
        
                    // The default value is "Bad".
                    return (string)key.GetValue(KeyName.ToUpper(), "Bad");
                 
                }
            catch
                {
                return "Bad";
                }

            }

        //////////////////////////			Registry Write Functions
        //
        // Function for writing a value to the registry
        //
        // @Argument:	KeyName (string), Value (string)
        //
        // @Locals:		None
        //
        // @Description:This function opens up the application's registry key and stores the
        //				value under the given name.
        //
        // @Returns:	void
        //
        public void WriteRegistryIPKey(string KeyName, string Value)
            {
            try
                {            
                
                    //Check for the folder and create it if necessary....
                    var key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ALNORIO");
                    // Value names are upper-cased, so reads and writes match regardless of the
                    // case callers use.
                    key.SetValue(KeyName.ToUpper(), Value);
          
                }
            catch (System.ArgumentNullException)
                {
                return;
                } 
            catch(System.Net.Sockets.SocketException)
                {
                return;
                }

            }

    }

    }
