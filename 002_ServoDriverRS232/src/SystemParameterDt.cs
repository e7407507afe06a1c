/*
 * Serializable parameter snapshot for XML: the time, drive model and two version strings are
 * written as attributes, and each entry is written as a repeated ParameterEntry element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ServoDriverRS232
{
    public class SystemParameterDt
    {
        [XmlAttribute]
        public DateTime DateTime { get; set; }

        [XmlAttribute]
        public string DriveModel { get; set; }

        [XmlAttribute]
        public string DspVersionNo { get; set; }

        [XmlAttribute]
        public string FPGAVersionNo { get; set; }

        [XmlElement(ElementName = "ParameterEntry")]
        public List<ParameterEntry> ParameterEntries { get; set; }

        /// <summary>
        /// Defaults are the current local time, a preset model string, empty version strings and an
        /// empty entry list.
        /// </summary>
        public SystemParameterDt()
        {
            this.DateTime = DateTime.Now;
            this.DriveModel = "BRAVEVIATRIAL";
            this.ParameterEntries = new List<ParameterEntry>();
            this.DspVersionNo = string.Empty;
            this.FPGAVersionNo = string.Empty;
        }

        /// <summary>
        /// Queries AppVersion once; on success SoftwareVersion goes to DspVersionNo and
        /// HardwareVersion to FPGAVersionNo, and on failure both are cleared.
        /// </summary>
        public void GetDFVersionNo()
        {
            AppVersion av = new AppVersion();
            if (av.Update())
            {
                this.DspVersionNo = av.SoftwareVersion;
                this.FPGAVersionNo = av.HardwareVersion;
            }
            else
            {
                this.DspVersionNo = string.Empty;
                this.FPGAVersionNo = string.Empty;
            }
        }
    }
}
