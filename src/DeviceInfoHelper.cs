using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace PcDeviceInfo {
    /// <summary>
    /// Reads firmware details by running wmic with a "bios get" query and trimming its table-shaped
    /// output down to the bare value.
    /// </summary>
    public class DeviceInfoHelper {
        public static async Task<string> GetLocalPcSN() {
            //wmic bios get SerialNumber
            string rtn = await RunCmdWithWmic("bios get SerialNumber");
            //remove space , exp :"SerialNumber        \r\r\n0000000000   \r\r\n\r\r\n"
            rtn = Regex.Replace(rtn, @"\s+", "");
            //remove start 
            rtn = rtn.Remove(0, 12);
            // Remove(0, 12) drops the "SerialNumber" header, which is 12 characters. It throws if
            // the stripped output is shorter than that.
            return rtn;
        }
        public static async Task<string> GetBiosVersion() {
            //wmic bios get name
            string rtn = await RunCmdWithWmic("bios get name");
            //remove space , exp :"Name \r\r\n73ETB8WW (2.34 ) \r\r\n\r\r\n"
            rtn = Regex.Replace(rtn, @"\s+", "");
            //remove start 
            rtn = rtn.Remove(0, 4);
            // Remove(0, 4) drops the 4-character "Name" header. Since all whitespace was stripped
            // first, "73ETB8WW (2.34 )" comes back as "73ETB8WW(2.34)".
            return rtn;
        }

        private static async Task<string> RunCmdWithWmic(string argument) {
            return await Task.Run(() => {
                string rtn = string.Empty;
                using (Process p = new Process()) {
                    //Execute shell cmd with wmic  
                    //(like execute "cmd" and input " wmic bios get SerialNumber  ")
                    ProcessStartInfo psi = new ProcessStartInfo {
                        FileName = "wmic",
                        Arguments = argument,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    };

                    p.StartInfo = psi;
                    if(!p.Start()) {
                        throw new Exception();
                    }
                    // Output is read to the end before WaitForExit, so a full redirected pipe
                    // can't block the child while we wait on it.
                    rtn = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                }
                return rtn;
            });
        }
    }
}
