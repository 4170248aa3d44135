  namespace BraveTra.Engine
{
  using log4net;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.IO;
  using System.Net;

  public class ZendatroFTP
  {
    private log4net.ILog _log = LogManager.GetLogger(typeof(ZendatroFTP));

    /// <summary>
    /// The address, user and password all come from the same cached model, which is deserialized
    /// the first time any of them is read.
    /// </summary>
    private string FtpServerIP
    {
      get
      {
        if (ssm == null)
        {
          ssm = new XmlSerialize().DeserializeToModel<StoreSettingModel>(_StoreSettingModelPath, false);
        }
        return ssm.ftpAddress;
      }
    }
    private string FtpUserID
    {
      get
      {
        if (ssm == null)
        {
          ssm = new XmlSerialize().DeserializeToModel<StoreSettingModel>(_StoreSettingModelPath, false);
        }
        return ssm.ftpUSerName;
      }
    }
    private string FtpPassword
    {
      get
      {
        if (ssm == null)
        {
          ssm = new XmlSerialize().DeserializeToModel<StoreSettingModel>(_StoreSettingModelPath, false);
        }
        return ssm.ftpPwd;
      }
    }

    private string _StoreSettingModelPath = AppDomain.CurrentDomain.BaseDirectory + "/RuntimeConfig/StoreSettingModel.xml";
    private StoreSettingModel ssm = null;






    /// <summary>
    /// 上传
    /// </summary>
    /// <param name="filename"></param>
    public bool Upload(string filename,string thisPath = null, Action ac = null)
    {
      FileInfo fileInf = new FileInfo(filename);
      string uri = string.Empty;
      if (!string.IsNullOrEmpty(thisPath))
      {
        uri = "ftp://" + FtpServerIP + "/" + thisPath + "/" + fileInf.Name;
      }
      else
      {
        uri = "ftp://" + FtpServerIP + "/" + fileInf.Name;
      }
      FtpWebRequest reqFTP;
      // 根据uri创建FtpWebRequest对象 
      reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(uri));
      // ftp用户名和密码
      reqFTP.Credentials = new NetworkCredential(FtpUserID, FtpPassword);
      reqFTP.KeepAlive = false;
      // 默认为true，连接不会被关闭。 
      // 在一个命令之后被执行 
      reqFTP.Method = "STOR";
      // 指定执行什么命令 
      reqFTP.UseBinary = true;
      // 指定数据传输类型 
      reqFTP.ContentLength = fileInf.Length;
      // 上传文件大小 
      int buffLength = 2048;
      // 缓冲大小设置为2kb 
      byte[] buff = new byte[buffLength];
      // 打开一个文件流 (System.IO.FileStream) 去读上传的文件 
      FileStream fs = fileInf.OpenRead();
      // Creating the request, reading the file length and opening the local file all happen before
      // this try, so errors there, such as a missing file, reach the caller as exceptions instead
      // of returning false.
      try
      {
        // 把上传的文件写入流
        Stream strm = reqFTP.GetRequestStream();
        // 每次读文件流的buffLength b 
        int contentLen = fs.Read(buff, 0, buffLength);
        // 流内容没有结束 
        while (contentLen != 0)
        {
          // 把内容从file stream 写入 upload stream 
          strm.Write(buff, 0, contentLen);
          // The file is copied in 2048-byte chunks until Read returns 0; for example, a 5000-byte
          // file goes out as 2048, 2048 and 904 bytes.
          contentLen = fs.Read(buff, 0, buffLength);

        }

        // 关闭两个流 
        strm.Close();
        fs.Close();
        // The callback runs only after both streams are closed; an exception it throws is caught
        // and turns the result into false.
        if (ac != null) ac();
        return true;
      }
      catch (Exception ex)
      {
        _log.Error("Ftp上传错误：" + ex.Message + "\r\n" + ex.StackTrace);

        return false;
      }
    }


    /// <summary>
    /// 下载
    /// </summary>
    public bool Download(string savePath, string downPath,Action ac = null,string FtpType = null,bool isLogin = true)
    {

      // FileMode.Create creates or truncates the local file before any request is made, so a
      // failed download leaves an empty or partial file at savePath.
      try
      {
        //打开文件流  
        FileStream saveFile = new FileStream(savePath, FileMode.Create);
        FtpWebRequest Reqest;
        // A non-empty FtpType means downPath is taken as a complete URI; otherwise it is a path
        // relative to the configured server.
        if(!string.IsNullOrEmpty(FtpType))
        {
           Reqest = (FtpWebRequest)FtpWebRequest.Create(new Uri(downPath));
        }
        else
        {
          Reqest = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + FtpServerIP + "/" + downPath));
        }
        



        Reqest.Method = "RETR";
        Reqest.UseBinary = true;
        // With isLogin false, the configured user and password are not read or sent.
        if(isLogin)
        {
          Reqest.Credentials = new NetworkCredential(FtpUserID, FtpPassword);
        }
        else
        {
          Reqest.Credentials = new NetworkCredential("", "");
        }

        FtpWebResponse ftpWebResponse = (FtpWebResponse)Reqest.GetResponse();
        Stream ftpStream = ftpWebResponse.GetResponseStream();

        long cl = ftpWebResponse.ContentLength;
        int bufferSize = 2048;
        int readCount;
        byte[] buffer = new byte[bufferSize];
        // Like Upload, the copy reads 2048 bytes at a time until the response stream returns 0.
        readCount = ftpStream.Read(buffer, 0, bufferSize);
        while (readCount > 0)
        {
          saveFile.Write(buffer, 0, readCount);
          readCount = ftpStream.Read(buffer, 0, bufferSize);
        }

        ftpStream.Close();
        saveFile.Close();
        ftpWebResponse.Close();
        // The callback runs after the streams and response are closed; if it throws, the method
        // returns false.
        if (ac != null) ac();
        return true;
      }
      catch (Exception ex)
      {
        _log.Error("Ftp下载错误：" + ex.Message + "\r\n" + ex.StackTrace);
        return false;
      }
    }


    /// <summary>
    /// 列出指定目录的子目录。 
    /// </summary>
    /// <param name="dirPath">FTP服务器上的服務器路径，如“folder1/folder2/”。 </param>
    /// <remarks></remarks>
    public string[] GetFileList(string dirPath)
    {
      StringBuilder fileListBuilder = new StringBuilder();
      try
      {
        string uri = "ftp://" + FtpServerIP + "/" + dirPath + "/";

        // 建立FTP请求   
        FtpWebRequest reqFtp;
        reqFtp = (FtpWebRequest)WebRequest.Create(new Uri(uri));

        reqFtp.UseBinary = true;
        // 登陆到FTP服务器   
        reqFtp.Credentials = new NetworkCredential(FtpUserID, FtpPassword);

        // 指明做什么   
        reqFtp.Method = WebRequestMethods.Ftp.ListDirectory;

        WebResponse response = reqFtp.GetResponse();
        StreamReader reader = new StreamReader(response.GetResponseStream());
        string line = reader.ReadLine();
        while (line != null)
        {
          fileListBuilder.Append(line);
          fileListBuilder.Append("\n");
          line = reader.ReadLine();
        }
        // 删除最后一个换行符      
        if (fileListBuilder.Length > 0) fileListBuilder.Remove(fileListBuilder.ToString().LastIndexOf('\n'), 1);
        reader.Close();
        response.Close();
        return fileListBuilder.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
      }
      catch (Exception ex)
      {
        // Errors are shown in a Windows Forms message box on the calling thread, and null is
        // returned, so callers need to check for null.
        System.Windows.Forms.MessageBox.Show(ex.Message);
        return null;
      }
    }





    /// <summary>
    /// 在服务器上创建目录
    /// </summary>
    /// <param name="dirPath">文件夹名可以创建多级目录</param>
    public void ServerMakeDirectory(string dirPath)
    {
      FtpWebResponse response = null;
      try
      {
        string uri = "ftp://" + FtpServerIP + "/" + dirPath;

        FtpWebRequest reqFtp = (FtpWebRequest)WebRequest.Create(new Uri(uri));
        //ftp用户名和密码 
        reqFtp.Credentials = new NetworkCredential(FtpUserID, FtpPassword);
        reqFtp.KeepAlive = false;
        //执行什么命令 
        reqFtp.Method = "MKD";
        // Setting Proxy to null sends the request straight to the FTP server instead of through a
        // configured proxy.
        reqFtp.Proxy = null;
        // An error reply from the server makes GetResponse throw a WebException, which is only
        // logged; the caller gets no result either way.
        response = (FtpWebResponse)reqFtp.GetResponse();
      }
      catch (Exception ex)
      {
        if (response != null)
        {
          response.Close();
        }
        _log.Error("Ftp创建文件夹错误：" + ex.Message + "\r\n" + ex.StackTrace);
      }

      // On success, the response is closed here to end the request.
      if (response != null)
      {
        response.Close();
      }
    }
  }

}
