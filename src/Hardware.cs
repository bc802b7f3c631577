/*
 * Gathers machine details through WMI and DNS and folds them into one hashed machine identifier.
 * Each WMI property runs its own query and returns an empty string if anything throws. GetConGuiID
 * slices a fixed piece from each source, concatenates the pieces and hashes them with
 * Encryption.MD5Encrypt into 32 lowercase hex characters, so the result changes whenever any
 * source changes.
 */
using System.Management;
using System.Net;

namespace Belrorex
{
    /// <summary>
    /// 硬件信息
    /// </summary>
    public static class Hardware
    {
        /// <summary>
        /// 获取硬盘名称命令：WMIC DISKDRIVE WHERE "INDEX=0" GET MODEL
        /// </summary>
        public static string GetHaidDisk
        {
            get
            {
                try
                {
                    string disk = string.Empty;

                    ManagementClass diskClass = new ManagementClass("Win32_DiskDrive");

                    ManagementObjectCollection disks = diskClass.GetInstances();

                    // Each drive overwrites disk, so the model of the last drive enumerated is
                    // returned, and no drives leaves it empty.
                    foreach (ManagementObject disk_n in disks)
                    {

                        disk = (string)disk_n.Properties["Model"].Value;

                    }

                    return disk;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 获取CUP硬件唯一标识符
        /// </summary>
        public static string GetCpuID
        {
            get
            {
                try
                {
                    string cpuInfo = string.Empty;//cpu序列号   

                    ManagementClass mc = new ManagementClass("Win32_Processor");
                    ManagementObjectCollection moc = mc.GetInstances();
                    foreach (ManagementObject mo in moc)
                    {
                        // Only the first processor is read, and a null ProcessorId throws here so
                        // the catch returns an empty string.
                        cpuInfo = mo["ProcessorId"].ToString();
                        break;
                    }
                    mc.Dispose();
                    moc.Dispose();
                    return cpuInfo;
                }
                catch
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// 获取本机名
        /// </summary>
        public static string GetHostName
        {
            get
            {
                return Dns.GetHostName();                    //获取本机名 
            }
        }

        /// <summary>
        /// MAC网卡地址
        /// </summary>
        public static string GetMac
        {
            get
            {
                try
                {
                    string mac = "";
                    ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                    ManagementObjectCollection moc = mc.GetInstances();
                    foreach (ManagementObject mo in moc)
                    {
                        if ((bool)mo["IPEnabled"] == true)

                        {

                            // The prefix, including the characters {0}, is appended literally
                            // before each IP-enabled adapter's address, so several adapters end up
                            // concatenated into one string.
                            mac += "MAC address\t{0}" + mo["MacAddress"].ToString();

                            mo.Dispose();
                        }
                    }
                    return mac;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生成连接器ID
        /// </summary>
        public static string GetConGuiID
        {
            get
            {
                string fingerprint = "";
                try
                {
                    string hardDisk = GetHaidDisk;
                    string mac = GetMac;
                    // Pieces are appended in order: 6 CPU ID characters, 3 host-name characters,
                    // the last 5 disk-model characters, then mac from index 10. With one adapter,
                    // index 10 is the final "s" of the "MAC address" prefix.
                    fingerprint += GetCpuID.Substring(0, 6);
                    fingerprint += GetHostName.Substring(0, 3);
                    fingerprint += hardDisk.Substring(hardDisk.Length - 5, 5);
                    fingerprint += mac.Substring(10, mac.Length - 10);
                    return Encryption.MD5Encrypt(fingerprint);
                }
                catch
                {
                    // If a source is too short and a slice throws, the fingerprint accumulated so
                    // far, possibly none of it, is hashed instead.
                    return Encryption.MD5Encrypt(fingerprint);
                }
            }
        }
    }
}
