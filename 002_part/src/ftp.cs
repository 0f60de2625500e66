using System;
using System.IO;
using System.Net;

/// <summary>
/// A small FTP client for one host and account. Each call opens its own connection, so it may be
/// used from a worker thread. When the transfer fails, upload and download answer false, directoryListSimple an empty array.
/// </summary>
public class ftp
{
    private string host;
    private string user;
    private string pass;

    public ftp(string host, string user, string pass)
    {
        this.host = host;
        this.user = user;
        this.pass = pass;
    }

    private FtpWebRequest request(string remotePath, string method)
    {
        FtpWebRequest req = (FtpWebRequest)WebRequest.Create(host.TrimEnd('/') + "/" + remotePath.TrimStart('/'));
        req.Credentials = new NetworkCredential(user, pass);
        req.Method = method;
        req.UseBinary = true;
        req.UsePassive = true;
        return req;
    }

    /// <summary>Sends the local file to the remote path.</summary>
    public bool upload(string remoteFile, string localFile)
    {
        try
        {
            FtpWebRequest req = request(remoteFile, WebRequestMethods.Ftp.UploadFile);
            using (FileStream local = new FileStream(localFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (Stream remote = req.GetRequestStream())
            {
                local.CopyTo(remote);
            }
            using (req.GetResponse()) { }
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("ftp upload: " + e.Message);
            return false;
        }
    }

    /// <summary>Fetches the remote file into the local path.</summary>
    public bool download(string remoteFile, string localFile)
    {
        try
        {
            FtpWebRequest req = request(remoteFile, WebRequestMethods.Ftp.DownloadFile);
            using (WebResponse resp = req.GetResponse())
            using (Stream remote = resp.GetResponseStream())
            using (FileStream local = File.Create(localFile))
            {
                remote.CopyTo(local);
            }
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("ftp download: " + e.Message);
            return false;
        }
    }

    /// <summary>The names in a remote folder.</summary>
    public string[] directoryListSimple(string directory)
    {
        try
        {
            FtpWebRequest req = request(directory, WebRequestMethods.Ftp.ListDirectory);
            using (WebResponse resp = req.GetResponse())
            using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
            {
                return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("ftp list: " + e.Message);
            return new string[0];
        }
    }
}
