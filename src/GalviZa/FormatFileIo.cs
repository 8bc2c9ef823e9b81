/*
 * Saves and loads objects as binary-serialized files, either relative to the application's startup
 * folder or at an absolute path. Each writer serializes into memory first and writes the file only
 * once serialization has succeeded. Each reader deserializes through the nested SetFileTypes
 * binder, which rejects any type not on its list. The startup-folder variants swallow exceptions
 * and report failure as false or null, while the absolute-path variants let exceptions reach the
 * caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace GalviZa {
    /// <summary>
    /// 读写二进制流文件
    /// </summary>
    public class FormatFileIo {

        /// <summary>
        ///写系统格式化文件函数(.exe路径)
        /// </summary>
        /// <param name="FileName">要写入的文件名</param>
        /// <param name="FileObj">具体的对象</param>


        public bool WriteAppFormatFile(string FileName, object FileObj)
        {
            // Declared outside the try block so that the finally block can dispose it whichever
            // path exits.
            MemoryStream myStream = null;
            try
            {
                IFormatter fmt = new BinaryFormatter();
               // 先存入内存，序列化成功后才覆盖原文件
               myStream = new MemoryStream();
                    // 存储示例
                if (FileObj == null)
                {
                    // A null object returns false before any file is touched, so an existing file
                    // stays unchanged.
                    return false;
                }
                fmt.Serialize(myStream, FileObj);
                // FileName is appended to the startup folder with a backslash. For example,
                // "set.dat" becomes StartupPath\set.dat.
                File.WriteAllBytes(Application.StartupPath + "\\" + FileName, myStream.ToArray());
                return true;

            }
            catch { return false; }
            finally
            {
                if (myStream != null)
                {
                    myStream.Close();
                    myStream.Dispose();
                }
            }
        }



        /// <summary>
        /// 读取格式化文件函数(.exe路径)
        /// </summary>
        /// <param name="FileName">文件名</param>
        /// <returns>要读取的对象</returns>

        public object ReadAppFormatFile(string FileName)
        {
            Stream myStream = null;
            try
            {
                FileName = Application.StartupPath + "\\" + FileName;
                IFormatter fmt = new BinaryFormatter();
                // The binder must be set before Deserialize is called, so that every type named in
                // the stream is checked against the allowed list.
                fmt.Binder = new SetFileTypes();

                 // A missing file gives null, the same result as a failed read, so callers cannot
                 // tell the two cases apart.
                 if (!File.Exists(FileName))
                {
                    return null;
                }
                // FileShare.Read lets other readers open the file while it is being deserialized.
                myStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    //读出示例
                
                return fmt.Deserialize(myStream);
            }
            catch { return null; }
            finally { 
                if (myStream != null) {
                    myStream.Close();
                    myStream.Dispose();
                }
            }
        }




        /// <summary>
        ///写系统格式化文件函数(绝对路径)
        /// </summary>
        /// <param name="FilePath">要写入的文件路径</param>
        /// <param name="FileObj">具体的对象</param>

        public bool WriteFormatFile(string FilePath, object FileObj)
        {
            IFormatter fmt = new BinaryFormatter();
            // 先存入内存，序列化成功后才覆盖原文件
            MemoryStream myStream = new MemoryStream();    // 存储示例
            // This try block has no catch, so serialization or I/O errors propagate to the caller
            // instead of becoming false.
            try
            {
                if (FileObj == null)
                {
                    return false;
                }
                fmt.Serialize(myStream, FileObj);
                // Unlike WriteAppFormatFile, FilePath is used exactly as given.
                File.WriteAllBytes(FilePath, myStream.ToArray());
                return true;
            }
            finally
            {
                myStream.Close();
                myStream.Dispose();
            }
        }

        /// <summary>
        /// 读取格式化文件函数(绝对路径)
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        /// <returns>要读取的对象</returns>




        public object ReadFormatFile(string FilePath)
        {
                IFormatter fmt = new BinaryFormatter();
                fmt.Binder = new SetFileTypes();

        
                 // Only a missing file yields null here. Read or type errors are thrown.
                 if (!File.Exists(FilePath))
                {
                    return null;
                }

                    // The stream is opened before the try block, so finally runs only once the
                    // stream exists.
                    Stream myStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        //读出示例
                        return fmt.Deserialize(myStream);
                    }
                    finally
                    {
                        myStream.Close();
                        myStream.Dispose();
                    }
        }

        /// <summary>
        /// 只读出设置文件里的类型，其他类型一律拒绝
        /// </summary>
        class SetFileTypes : SerializationBinder {
            /// <summary>
            /// Each entry is "full type name, simple assembly name". Nested types use '+', as in
            /// ListViewItem+ListViewSubItem.
            /// </summary>
            static readonly string[] Names = {
                "TxtRead.CustomSetType, TxtRead",
                "System.Drawing.Color, System.Drawing",
                "System.Drawing.Font, System.Drawing",
                "System.Drawing.FontStyle, System.Drawing",
                "System.Drawing.GraphicsUnit, System.Drawing",
                "System.Windows.Forms.ListViewItem, System.Windows.Forms",
                "System.Windows.Forms.ListViewItem+ListViewSubItem, System.Windows.Forms",
                "System.Windows.Forms.ListViewItem+ListViewSubItem+SubItemStyle, System.Windows.Forms" };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // The full assembly name is reduced to its simple name. For example, typeName
                // "System.Drawing.Color" with assembly "System.Drawing, Version…, PublicKeyToken…"
                // gives "System.Drawing.Color, System.Drawing", which is on the list.
                if (Array.IndexOf(Names, typeName + ", " + new AssemblyName(assemblyName).Name) < 0)
                {
                    throw new SerializationException("不能读出的类型：" + typeName);
                }
                // Returning null lets the formatter resolve the allowed type with its default
                // binding.
                return null;
            }
        }

    }
}
