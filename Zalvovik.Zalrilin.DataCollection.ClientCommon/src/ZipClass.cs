/*
 * Compresses objects and files with the C1 zip library. ZipObject and UnZipObject pair
 * BinaryFormatter serialization with a C1 compression stream, while ZipFile and UnZipFile build
 * and extract password-protected archives using OperatorInfo.ZipPassword. UnZipFile logs each step
 * through writeerr, which appends a timed line to a fixed log file.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using C1.Win.C1Input;
using C1.C1Zip;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon
{
	public class ZipClass
	{
		public ZipClass()
		{
		}

		 
		/// <summary>
		/// Reverses ZipObject: the bytes are decompressed through C1ZStreamReader and then
		/// deserialized; null or empty input returns null.
		/// </summary>
		public static object UnZipObject(byte[] bs) 
		{
			if (bs == null || bs.Length == 0) 
			{
				return null;
			}

			MemoryStream ms = new MemoryStream(bs);
			BinaryFormatter BFormatter = new BinaryFormatter();
			C1ZStreamReader c1sr = new C1ZStreamReader(ms);
			object rt = BFormatter.Deserialize(c1sr);
			return rt;
		}

		  

		public static byte[] ZipObject(object o) 
		{
			if (o == null) 
			{
				return null;
			}
			MemoryStream ms = new MemoryStream();
			C1ZStreamWriter c1sw_out = new C1ZStreamWriter(ms);
			BinaryFormatter BFormatter_out = new BinaryFormatter();
			BFormatter_out.Serialize(c1sw_out, o);
			// The writer is closed before ms.ToArray so the remaining compressed data reaches the
			// stream; reading earlier would give an incomplete buffer.
			c1sw_out.Close();
			byte[] buf = ms.ToArray();
			ms.Close();
			return buf;
		}

		public static void writeerr(string sErr)
		{
			if(!Directory.Exists("c:\\errlog\\"))
			{
				Directory.CreateDirectory("c:\\errlog\\");
			}

			// Opened in append mode with the system default encoding, so the log grows across runs
			// and is never truncated here.
			StreamWriter W1=new StreamWriter("c:\\errlog\\err.txt",true,System.Text.Encoding.Default);
			W1.WriteLine( DateTime.Now.ToLongTimeString() +" "+sErr);
			W1.Flush();
			W1.Close(); 
		}
		

		/// <summary>
		/// 解压缩
		/// </summary>
		/// <param name="sZipFileName">待解压缩下载文件</param>
		/// <param name="sDistDir">解压缩文件存储目录</param>
		/// <param name="sErr">错误信息</param>
		/// <returns></returns>
		public string[] UnZipFile(string sZipFileName,string sDistDir,out string sErr)
		{
			sErr="";
			writeerr("开始解压缩");
			if(!C1ZipFile.IsZipFile(sZipFileName))
			{
				sErr=sZipFileName+"不是有效的文件格式";
				return null;
			}
			writeerr("压缩文件有效");

			//如果目标目录路径末尾不存在"\"，则将"\"添加上
			if(sDistDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
			}
			else 
			{
				// A trailing separator is needed because entry names are appended directly, and
				// the prefix check below compares full paths against this directory.
				sDistDir += Path.DirectorySeparatorChar;
			}
			writeerr("目标目录："+sDistDir);

			//如果目标目录不存在，则创建相应的目录
			if(!Directory.Exists(sDistDir))
			{
				Directory.CreateDirectory(sDistDir);
			}

			//解压缩
			C1ZipFile c1File=new C1ZipFile();
			writeerr("解压缩密码");
            c1File.Password = OperatorInfo.ZipPassword;
			//sDistDir-目标目录；
			string[] sFileName=null;
			try
			{
				writeerr("打开文件");
				c1File.Open(sZipFileName);
				writeerr("打开文件成功");
				C1ZipEntryCollection items=c1File.Entries;
				writeerr("读取c1File.Entries");
				//定义文件名数组
				sFileName=new string[items.Count];
				writeerr("生成sFileName");

				for(int i=0;i<items.Count;i++)
				{
					sFileName[i]=sDistDir+items[i].FileName;
					// Rejects any entry whose resolved path falls outside sDistDir, for example a
					// name with ..\ segments; the exception is caught below and ends the
					// extraction with sErr set.
					if(!Path.GetFullPath(sFileName[i]).StartsWith(Path.GetFullPath(sDistDir),StringComparison.OrdinalIgnoreCase))
					{
						throw new IOException("无效的文件路径："+items[i].FileName);
					}
					writeerr("解压缩"+sFileName[i]);
					
					items.Extract(i,sFileName[i]);
					writeerr ("解压缩文件..."+sFileName[i]+"成功");
				}
				c1File.Close();
				writeerr("解压缩完毕");
				return sFileName;
			}
			catch(Exception err)
			{
				// Any failure, including the path check, returns null with the message in sErr;
				// files extracted before the failure stay on disk.
				sErr=err.Message;
				writeerr (err.Message);
				return null;
			}
		} 

		/// <summary>
		/// 压缩
		/// </summary>
		/// <param name="sFiles"></param>
		/// <param name="sDistFileName"></param>
		/// <returns></returns>
		public bool ZipFile(string[] sFiles,string sDistFileName)
		{
			C1ZipFile c1File=new C1ZipFile();
			c1File.Create(sDistFileName);			
            c1File.Password = OperatorInfo.ZipPassword;
			c1File.CompressionLevel=CompressionLevelEnum.BestCompression;
			C1ZipEntryCollection items=c1File.Entries;
			items.Add(sFiles);
			c1File.Close();
			// Returns true whenever no exception is thrown; errors from Create or Add propagate to
			// the caller.
			return true;
		}

		 
		
	}
}
