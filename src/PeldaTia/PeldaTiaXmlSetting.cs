using System.Xml.Serialization;

namespace PeldaTia
{
    /// <summary>
    /// The content of a configuration file: the device settings and modules A, B and C, as text.
    /// fileName is the name proposed when saving, PLM200_SET_ and the serial number.
    /// </summary>
    [XmlRoot("PLM200_SET")]
    public class PeldaTiaXmlSetting
    {
        [XmlElement("SERIAL")]
        public string serial;
        [XmlIgnore]
        public string fileName;
        [XmlElement("SYSTEM")]
        public Device device;
        [XmlElement("MODULE_A")]
        public Module moduleA;
        [XmlElement("MODULE_B")]
        public Module moduleB;
        [XmlElement("MODULE_C")]
        public Module moduleC;
    }
}
