using System.IO;
using System.Xml.Serialization;

namespace PeldaTia
{
    /// <summary>
    /// Saves and loads a configuration file. peldatiaXmlSetting stays the same object for the
    /// program's life, so FrmMain can keep a reference to it.
    /// </summary>
    class PeldaTiaXml
    {
        public PeldaTiaXmlSetting peldatiaXmlSetting = new PeldaTiaXmlSetting();

        public void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PeldaTiaXmlSetting));
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, peldatiaXmlSetting);
            }
        }

        /// <summary>
        /// Copies the file's content into peldatiaXmlSetting; the file's name is proposed for the
        /// next save.
        /// </summary>
        public void Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PeldaTiaXmlSetting));
            PeldaTiaXmlSetting setting;
            using (StreamReader reader = new StreamReader(path))
            {
                setting = (PeldaTiaXmlSetting)serializer.Deserialize(reader);
            }
            peldatiaXmlSetting.serial = setting.serial;
            peldatiaXmlSetting.fileName = Path.GetFileName(path);
            peldatiaXmlSetting.device = setting.device;
            peldatiaXmlSetting.moduleA = setting.moduleA;
            peldatiaXmlSetting.moduleB = setting.moduleB;
            peldatiaXmlSetting.moduleC = setting.moduleC;
        }
    }
}
