/*
 * Reads and writes key/value settings stored as elements with key and value attributes directly
 * under the configuration root of an XML file, plus one lookup under configuration/appSettings.
 * The file-based Read and Write overloads load the file anew on each call. Write first calls Read
 * to learn whether the key exists, then either Update rewrites the matching element's value or
 * AddNode appends a new add element, and each of these saves the whole file. The IsLoad overloads
 * instead load into static fields that every caller shares, and reuse them on later calls. The
 * public static methods report failure through a bool result and text in a ref error string rather
 * than by throwing.
 */
using System;
using System.Xml;
namespace MELNOZO.Message
{
    public class ClassXML
    {
        /// <summary>
        /// Set only by the IsLoad true paths of Read and Write, together with root and xnl; one
        /// copy is shared by all callers, so a later load replaces what earlier calls saw.
        /// </summary>
        public static XmlDocument xmlDoc;
        public static XmlNode root;
        /// <summary>
        /// Child list that the IsLoad false path of Read searches; it still holds whatever the last
        /// IsLoad true call loaded.
        /// </summary>
        public static XmlNodeList xnl;

        public ClassXML()
        { }

        /// <summary>
        /// 读取一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="ReturnValue">返回值</param>
        /// <returns>是否成功</returns>
        public static bool Read(string FileName, string KeyName, ref bool ReturnValue, ref string ErrMessage)
        {
            //是否成功。
            bool Value = false;
            //定义返回值。
            string Rvalue = "";                                      
            //执行Read方法。
            if (Read(FileName, KeyName, ref Rvalue, ref ErrMessage))
            {
                // Only the exact text 是, which the bool Write overload stores for true, gives
                // true; any other stored value, including 否, gives false. When the inner Read
                // fails, ReturnValue keeps its incoming value and false is returned.
                if (Rvalue == "是")
                {
                    ReturnValue = true;
                }
                else
                {
                    ReturnValue = false;
                }
                Value = true;
            }

            return Value;
        }

        /// <summary>
        /// 读取一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="ReturnValue">返回值</param>
        /// <returns>是否成功</returns>
        public static bool Read(string FileName, string KeyName, ref string ReturnValue, ref string ErrMessage)
        {
            //是否成功。
            bool Value = false;
            try
            {
                //生成XML文档实例。
                XmlDocument doc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities that the file
                // refers to.
                doc.XmlResolver = null;
                // A missing file, malformed XML, or a root not named configuration
                // (SelectSingleNode then returns null) each throw here or on the next line and end
                // in the catch, so the method returns false.
                doc.Load(FileName);
                //找到下面的节点
                XmlNodeList xn = doc.SelectSingleNode("configuration").ChildNodes;

                //循环取出节点中的内容
                for (int i = 0; i < xn.Count; i++)
                {
                    //转换成XmlElement类型
                    XmlElement xe = xn.Item(i) as XmlElement;
                    // Non-element children such as comments or whitespace fail the cast and are
                    // skipped, and the first element whose key equals KeyName wins. For children
                    // comment, key=A, key=B and KeyName B, i=0 and i=1 take the else branch and
                    // i=2 returns B's value.
                    if (xe != null && xe.GetAttribute("key") == KeyName)
                    {
                        Value = true;
                        ReturnValue = xe.Attributes["value"].Value;
                        break;
                    }
                    else
                    {
                        Value = false;
                        ReturnValue = "";
                    }
                }
                if (!Value)
                {
                    ReturnValue = "";
                    // The not-found text replaces whatever ErrMessage held, while the catch below
                    // appends to it.
                    ErrMessage = "该关键字不存在。";
                }
            }
            catch
            {
                ErrMessage = ErrMessage + "系统配置文件已损坏，请重新安装系统已解决此问题。";
            }

            return Value;
        }

        /// <summary>
        /// 读取一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="ReturnValue">返回值</param>
        /// <returns>是否成功</returns>
        public static bool Read(string FileName, bool IsLoad, string KeyName, ref string ReturnValue, ref string ErrMessage)
        {
            //是否成功。
            bool Value = false;
            try
            {
                //生成XML文档实例。
                if (IsLoad == true)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    // Only an IsLoad true call refreshes the shared document and list. A false
                    // call ignores FileName and searches the list from the last load, even if that
                    // came from another file; before any load xnl is null, so the loop throws into
                    // the catch.
                    xmlDoc.Load(FileName);
                    //获取根节点。
                    root = xmlDoc.SelectSingleNode("configuration");
                    //找到下面的节点
                    xnl = xmlDoc.SelectSingleNode("configuration").ChildNodes;
                }

                //循环取出节点中的内容
                for (int i = 0; i < xnl.Count; i++)
                {
                    //转换成XmlElement类型
                    XmlElement xe = xnl.Item(i) as XmlElement;
                    // Same matching rule as the file-based overload: first element whose key
                    // attribute equals KeyName.
                    if (xe != null && xe.GetAttribute("key") == KeyName)
                    {
                        Value = true;
                        ReturnValue = xe.Attributes["value"].Value;
                        break;
                    }
                    else
                    {
                        Value = false;
                        ReturnValue = "";
                    }
                }
                if (Value == false)
                {
                    ReturnValue = "";
                    ErrMessage = "该关键字不存在。";
                }
            }
            catch (Exception err)
            {
                // Unlike the file-based overload, the exception text is appended after the fixed
                // message.
                ErrMessage = ErrMessage + "系统配置文件已损坏，请重新安装系统已解决此问题。\n" + err.ToString();
            }

            return Value;
        }



        #region 写。

        /// <summary>
        /// 写入一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="KeyValue">关键字的值</param>
        /// <returns></returns>
        public static bool Write(string FileName, string KeyName, bool KeyValue, ref string ErrMessage)
        {
            string KeyV;

            // Stores true as 是 and false as 否, the pair that the bool Read overload decodes.
            if (KeyValue == true)
            {
                KeyV = "是";
            }
            else
            {
                KeyV = "否";
            }


            //执行Write方法。
            return Write(FileName, KeyName, KeyV, ref ErrMessage);
        }

        /// <summary>
        /// 写入一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="KeyValue">关键字的值</param>
        /// <returns></returns>
        public static bool Write(string FileName, string KeyName, string KeyValue, ref string ErrMessage)
        {
            //写入结果是否成功。
            bool Value = false;
            //读取变量。
            string ValueReader = "";
            // Read decides between update and insert. It also returns false on a corrupt file, in
            // which case AddNode is tried and fails on its own load. When the key is missing, Read
            // leaves its not-found text in ErrMessage even if AddNode then succeeds.
            try
            {
                //生成XML文档实例。
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(FileName);
                //找到下面的节点
                XmlNodeList xn = doc.SelectSingleNode("configuration").ChildNodes;

                //读取键值。
                if (Read(FileName, KeyName, ref ValueReader, ref ErrMessage))
                {
                    //修改。
                    Value = Update(FileName, KeyName, KeyValue, ref ErrMessage);
                }
                else
                {
                    //新增。
                    Value = AddNode(FileName, KeyName, KeyValue, ref ErrMessage);
                }

            }
            catch (Exception err)
            {
                ErrMessage = ErrMessage + "系统配置文件已损坏，请重新安装系统已解决此问题。\n" + err.ToString();
            }
            return Value;
        }

        /// <summary>
        /// 写入一个配置文件。
        /// </summary>
        /// <param name="FileName">完整的路径和文件名</param>
        /// <param name="KeyName">关键字名称</param>
        /// <param name="KeyValue">关键字的值</param>
        /// <returns></returns>
        public static bool Write(string FileName, bool IsLoad, string KeyName, string KeyValue, ref string ErrMessage)
        {
            //写入结果是否成功。
            bool Value = false;
            //读取变量。
            string ValueReader = "";
            try
            {
                //生成XML文档实例。
                if (IsLoad == true)
                {
                    // Refreshes the shared static fields as the IsLoad Read overload does, but the
                    // existence check, update and insert below each reload FileName themselves.
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(FileName);
                    //获取根节点。
                    root = xmlDoc.SelectSingleNode("configuration");
                    //找到下面的节点
                    xnl = xmlDoc.SelectSingleNode("configuration").ChildNodes;
                }




                //读取键值。
                if (Read(FileName, KeyName, ref ValueReader, ref ErrMessage))
                {
                    //修改。
                    Value = Update(FileName, KeyName, KeyValue, ref ErrMessage);
                }
                else
                {
                    //新增。
                    Value = AddNode(FileName, KeyName, KeyValue, ref ErrMessage);
                }

            }
            catch (Exception err)
            {
                ErrMessage = ErrMessage + "系统配置文件已损坏，请重新安装系统已解决此问题。\n" + err.ToString();
            }
            return Value;
        }
        /// <summary>
        /// Instance method that returns the result of File.Exists for the given path.
        /// </summary>
        private bool FileExists(string filename)
        {
            bool ret;
            if (System.IO.File.Exists(filename))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        public static bool AddNode(string FileName, string KeyName, string KeyValue, ref string errmessage)
        {
            bool result = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(FileName);
                XmlNode rootNode = xmlDoc.SelectSingleNode("configuration");
                // Builds an add element with the given key and value and appends it as the last
                // child of configuration without looking for an existing key. If called directly
                // for a key that already exists, the file ends up with two elements and lookups
                // return the first.
                XmlElement gxElement = xmlDoc.CreateElement("add");
                gxElement.SetAttribute("key", KeyName);
                gxElement.SetAttribute("value", KeyValue);
                rootNode.AppendChild(gxElement);
                // Save rewrites the whole file from the loaded document, so changes made to the
                // file since the Load are overwritten.
                xmlDoc.Save(FileName);
                result = true;
            }
            catch (Exception err)
            {
                errmessage = errmessage + err.ToString().Trim();
            }
            return result;
        }

        public static bool DelNode(string FileName, string KeyName, ref string errmessage)
        {
            // Starts as true, so a missing key still returns true and the file is saved unchanged;
            // only an exception makes the result false.
            bool result = true;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(FileName);
                XmlNode rootNode = xmlDoc.SelectSingleNode("configuration");
                XmlNodeList rootNodeList = rootNode.ChildNodes;
                foreach (XmlNode xNode in rootNodeList)
                {
                    XmlElement gxElement = xNode as XmlElement;
                    if(gxElement != null && gxElement.GetAttribute("key")==KeyName)
                    {
                        // Only the first matching element is removed, and the loop stops at once
                        // after changing the child list it is enumerating.
                        rootNode.RemoveChild(xNode);
                        break;
                    }
                }
                xmlDoc.Save(FileName);
            }
            catch (Exception err)
            {
                errmessage = errmessage + err.ToString().Trim();
                result = false;
            }
            return result;
        }

        private static bool Update(string FileName, string KeyName, string KeyValue, ref string errmessage)
        {
            //修改每个结果信息
            bool result = false;
            //写入内容。
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(FileName);
                XmlNode rootNode = xmlDoc.SelectSingleNode("configuration");
                XmlNodeList rootNodeList = rootNode.ChildNodes;

                //循环取出节点中的内容
                foreach (XmlNode xNode in rootNodeList)
                {
                    XmlElement gxElement = xNode as XmlElement;

                    // Only the first element with a matching key is changed; when none matches,
                    // the file is still saved and true is returned.
                    if (gxElement != null && gxElement.GetAttribute("key") == KeyName)
                    {
                        gxElement.SetAttribute("value", KeyValue);
                        break;
                    }
                }
                xmlDoc.Save(FileName);
                result = true;
            }
            catch (Exception err)
            {
                // The Write overloads only reach Update after Read has found the key, so this
                // normal path does change a value.
                errmessage = errmessage + "系统配置文件已损坏，请重新安装系统已解决此问题。\n" + err.ToString();
            }
            return result;
        }

        #endregion
        #region  获取配置文件中的信息
        public static bool GetAppConfigSetting//获取应用程序之配置信息。
           (string FileURL,
           string KeyName,
           ref string KeyValue,
           ref string ErrorMessage)
        {
            bool value = false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                XmlElement element = null;//定义XML节点中指定的一个项
                xmldoc.Load(FileURL);//添加XML文件，并得到一个XML对象
                // Unlike Read, this searches the children of configuration/appSettings, the layout
                // of .NET application config files. A missing appSettings section makes ChildNodes
                // throw into the catch.
                XmlNodeList xn = xmldoc.SelectSingleNode("/configuration/appSettings").ChildNodes;
                //定义XML节点列表
                //得到XML节点列表
                bool flag = false;
                foreach (XmlNode xnc in xn)
                {
                    element = xnc as XmlElement;
                    if (element != null && element.GetAttribute("key") == KeyName)
                    {
                        flag = true;
                        break;
                    }
                }//循环获得指定的节点
                // After the loop, element holds the last child examined, so flag is what confirms
                // it is the match. When no key matches, KeyValue keeps its incoming value,
                // ErrorMessage is left untouched and false is returned.
                if (flag == true)
                {
                    KeyValue = element.GetAttribute("value");
                    value = true;
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.ToString() + "\n" + "错误代码：0508231126。获得配置信息失败。" + "\n";
            }
            return value;
        }
        #endregion
    }
}
