using System.IO;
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
            Stream myStream = null;
            try
            {
                IFormatter fmt = new BinaryFormatter();
               myStream = new FileStream(Application.StartupPath + "\\" + FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    // 存储示例
                if (FileObj == null)
                {
                    return false;
                }
                fmt.Serialize(myStream, FileObj);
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
            object MyObj = null;
            try
            {
                FileName = Application.StartupPath + "\\" + FileName;
                IFormatter fmt = new BinaryFormatter();

                 if (!File.Exists(FileName))
                {
                    return null;
                }
                myStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    //读出示例
                
                MyObj = fmt.Deserialize(myStream);
                return MyObj;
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
            Stream myStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.None);    // 存储示例
            try
            {
                if (FileObj == null)
                {
                    return false;
                }
                fmt.Serialize(myStream, FileObj);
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

        
                 if (!File.Exists(FilePath))
                {
                    return null;
                }

                    Stream myStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        //读出示例
                        object myObj = fmt.Deserialize(myStream);
                        return myObj;
                    }
                    finally
                    {
                        myStream.Close();
                        myStream.Dispose();
                    }
        }

    }
}
