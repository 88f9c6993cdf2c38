/*
 * Holds one taxpayer unit: internal id, registry number, name, address, phone, juridical person,
 * an integer status, a UserLocation region and an upload flag. User references one Taxpayer
 * through TaxpayerInfo. Other model classes carry a TaxpayerId string with the same name.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class Taxpayer
    {
        /// <summary>
        /// 纳税人ID
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string RegistryNo { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string TaxpayerName { get; set; }

        /// <summary>
        /// 单位地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 电话号码
        /// </summary>
        public string TaxpayerTel { get; set; }
        
        /// <summary>
        /// 法人
        /// </summary>
        public string JuridicalPerson { get; set; }
        
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
        
        /// <summary>
        /// 地区
        /// </summary>
        public UserLocation Location { get; set; }

        /// <summary>
        ///  本地信息是否已上传，标志使用
        /// </summary>
        public bool UploadState { get; set; }

        /// <summary>
        /// Status starts at 0, Location at UserLocation.None and UploadState at false.
        /// </summary>
        public Taxpayer() { }

        /// <summary>
        /// Sets eight of the nine properties. UploadState is not a parameter, so it stays false.
        /// The named values of location run from 0 (None) to 17, but an int cast outside that range
        /// is still stored.
        /// </summary>
        public Taxpayer(string taxpayerId, string registryNo, string taxpayerName, string address, string taxpayerTel,
                    string juridicalPerson, int status, UserLocation location)
        {
            TaxpayerId = taxpayerId;
            RegistryNo = registryNo;
            TaxpayerName = taxpayerName;
            Address = address;
            TaxpayerTel = taxpayerTel;
            JuridicalPerson = juridicalPerson;
            Status = status;
            Location = location;
        }


    }
}
