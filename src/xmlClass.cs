/*
 * Saves and loads connection settings as an XML file with a single setting root element,
 * exchanging values through the static Form1.F1Instance object. writeSetting builds a whole new
 * document from Form1 members and saves it to the given file name. readSetting looks up each
 * element by absolute XPath and copies its text back onto Form1 members. The four credential
 * fields go through reverseString, then randomAppend_Delete, then Base64 on write, and through the
 * inverse steps in reverse order on read.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    class xmlClass
    {
        // reading xml setting
         public int readSetting(string fileName)
         {

             if(File.Exists(fileName)){
             XmlDocument xmldoc = new XmlDocument();
             // Clearing the resolver stops XmlDocument from fetching external DTDs or entities
             // while loading.
             xmldoc.XmlResolver = null;

             xmldoc.Load(fileName);
            
             XmlNode root = xmldoc.DocumentElement;
             
             XmlNodeList nodes;

             nodes = root.SelectNodes("/setting/DIST_IP1");      
             foreach (XmlNode node in nodes) {
                 Form1.F1Instance.text_ipAddr = node.InnerText;
             }
             nodes = root.SelectNodes("/setting/DIST_PORT1");
             foreach (XmlNode node in nodes)
             {
                 // Int32.Parse throws on empty or non-numeric text. Nothing here catches it, so a
                 // bad port aborts the load midway, with earlier fields already applied.
                 Form1.F1Instance.numeric_Port = Int32.Parse(node.InnerText);
             }
             nodes = root.SelectNodes("/setting/SERV_PORT1");
             foreach (XmlNode node in nodes)
             {
                 Form1.F1Instance.numeric_ServPort = Int32.Parse(node.InnerText);
             }
             nodes = root.SelectNodes("/setting/USER1");
             foreach (XmlNode node in nodes)
             {
                 // Decoding runs Base64 to UTF-8 text, drops the random digits, then reverses,
                 // which undoes the write order. Example: stored text that decodes to "3b7a" keeps
                 // indexes 1 and 3, giving "ba", which is reversed to "ab".
                 Form1.F1Instance.text_user = reverseString(randomAppend_Delete(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)), false));
                 
             }
             nodes = root.SelectNodes("/setting/PASS1");
             foreach (XmlNode node in nodes)
             {
                 Form1.F1Instance.text_pass =reverseString( randomAppend_Delete(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)),false));
             }
             nodes = root.SelectNodes("/setting/ADMIN_USER");
             foreach (XmlNode node in nodes)
             {
                 Form1.F1Instance.text_adminUser = reverseString(randomAppend_Delete(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)),false));
             }
             nodes = root.SelectNodes("/setting/ADMIN_PASS");
             foreach (XmlNode node in nodes)
             {
                 Form1.F1Instance.text_adminPass = reverseString(randomAppend_Delete(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText)),false));
             }
             nodes = root.SelectNodes("/setting/USE_PROXY1");
             foreach (XmlNode node in nodes)
             {
                 // Only the exact text "1" turns the option on; "0", "true" or empty text all give
                 // false.
                 if (node.InnerText == "1")
                 {
                     Form1.F1Instance.checkBox_useProxy = true;
                 }
                 else
                 {
                     Form1.F1Instance.checkBox_useProxy = false;
                 }
             }
             nodes = root.SelectNodes("/setting/PATH_TO_VLC");
             foreach (XmlNode node in nodes)
             {
                 Form1.F1Instance.applicationPath_to_VLC = node.InnerText;
             }
             nodes = root.SelectNodes("/setting/USE_VLC");
             foreach (XmlNode node in nodes)
             {
                 if (node.InnerText == "1")
                 {
                     Form1.F1Instance.checkBox_useVLC = true;
                 }
                 else
                 {
                     Form1.F1Instance.checkBox_useVLC = false;
                 }
             }
             return 0;
             }
             else return -1;
         }

         // write xml setting
         public int writeSetting(string fileName)
         {
             XmlDocument xmldoc = new XmlDocument();
             
            // XMLファイルを新規作成
             XmlDeclaration xmldecl;
             xmldecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);

             XmlNode setting = xmldoc.CreateElement("setting");


             // rootに渡す
             xmldoc.AppendChild(xmldecl);
             xmldoc.AppendChild(setting);

             XmlElement xmlEleme = xmldoc.CreateElement("USER1");
            //  特殊処理
             xmlEleme.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(randomAppend_Delete(reverseString(Form1.F1Instance.camuser), true)));
             setting.AppendChild(xmlEleme);


             //  特殊処理 
             xmlEleme = xmldoc.CreateElement("PASS1");
             xmlEleme.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(randomAppend_Delete(reverseString(Form1.F1Instance.campass),true)));
             setting.AppendChild(xmlEleme);

             //  特殊処理
             xmlEleme = xmldoc.CreateElement("ADMIN_USER");
             xmlEleme.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(randomAppend_Delete(reverseString(Form1.F1Instance.adminuser),true)));
             setting.AppendChild(xmlEleme);

             
             //  特殊処理
             xmlEleme = xmldoc.CreateElement("ADMIN_PASS");
             xmlEleme.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes(randomAppend_Delete( reverseString(Form1.F1Instance.adminpass),true)));
             setting.AppendChild(xmlEleme);

             xmlEleme = xmldoc.CreateElement("DIST_IP1");
             xmlEleme.InnerText = Form1.F1Instance.ipAddr;
             setting.AppendChild(xmlEleme);

             
             xmlEleme = xmldoc.CreateElement("DIST_PORT1");
             xmlEleme.InnerText = Form1.F1Instance.port.ToString();
             setting.AppendChild(xmlEleme);

             
             xmlEleme = xmldoc.CreateElement("SERV_PORT1");
             xmlEleme.InnerText = Form1.F1Instance.serverPort.ToString();
             setting.AppendChild(xmlEleme);

             xmlEleme = xmldoc.CreateElement("USE_PROXY1");
             // Flags are stored as "1" or "0", which matches the exact-"1" test in readSetting.
             if (Form1.F1Instance.useProxy == true)
             {
                 xmlEleme.InnerText = "1";
             }
             else
             {
                 xmlEleme.InnerText = "0";
             }
             setting.AppendChild(xmlEleme);

             xmlEleme = xmldoc.CreateElement("PATH_TO_VLC");
             xmlEleme.InnerText =Form1.F1Instance.applicationPath_to_VLC;
             setting.AppendChild(xmlEleme);


             xmlEleme = xmldoc.CreateElement("USE_VLC");
             if (Form1.F1Instance.useVLC == true)
             {
                 xmlEleme.InnerText = "1";
             }
             else
             {
                 xmlEleme.InnerText = "0";
             }
             setting.AppendChild(xmlEleme);

             
             xmldoc.Save(fileName);

             return 0;
         }
         /// <summary>
         /// Builds the reversed string one UTF-16 code unit at a time. Empty input returns an empty
         /// string, and null input throws at the Length access.
         /// </summary>
         public string reverseString(string instr_)
         {
             string rstr = "";
             for (int i = instr_.Length - 1; i >= 0; i--)
             {
                 rstr += (instr_.Substring(i, 1));
             }
             return rstr;
         }
         /// <summary>
         /// With append true, each character gets a single random digit from 0 to 9 placed before
         /// it, doubling the length: "ba" may become "3b7a". With append false, the characters at
         /// odd indexes 1, 3, 5 and so on are kept, which undoes that step. An odd-length input
         /// drops its last character.
         /// </summary>
         public string randomAppend_Delete(string instr_, bool append)
         {
             string exstr;
             exstr="";
             if (append)
             {
                 // A new Random is made on each call. The digits only pad the text and are
                 // discarded on read.
                 System.Random random = new System.Random();
                 for (int i = 0; i < instr_.Length; i++)
                 {
                     exstr += random.Next(10) + instr_.Substring(i, 1);
                 }
             }
             else
             {
                 // Integer division floors the pair count: for "3b7a" the loop runs twice, reading
                 // indexes 1 and 3.
                 for (int i = 0; i < instr_.Length / 2; i++)
                 {
                     exstr += (instr_.Substring(1+ (2*i), 1));
                 }

             }
             return exstr;
         }
    }
}
