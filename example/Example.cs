/*
 * Prints the local PC's serial number, then its BIOS version.
 */
#:project ../src/PcDeviceInfo.csproj
using PcDeviceInfo;

Console.WriteLine(await DeviceInfoHelper.GetLocalPcSN());
Console.WriteLine(await DeviceInfoHelper.GetBiosVersion());
