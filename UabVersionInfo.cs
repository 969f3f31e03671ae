/*
 * Holds one bundle entry's fields as read from and written to the pipe-separated list.
 */
using System;

public class UabVersionInfo
{
    public int Version { get; set; }
    public string MD5 { get; set; }
    public long Size { get; set; }
    public int Priority { get; set; }
    public string DateTime { get; set; }
    public string SrcMD5 { get; set; }
    public int isDownLoad { get; set; }
}
