/*
 * Compresses objects and files with the C1Zip library and keeps a plain-text trace of extraction
 * steps. ZipObject and UnZipObject are a matched pair: BinaryFormatter serialisation wrapped in a
 * C1 compressed stream, so bytes from one are read back by the other. ZipFile and UnZipFile both
 * take the archive password from OperatorInfo.ZipPassword, and UnZipFile records each step through
 * writeerr.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using C1.C1Zip;
namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common 
{
	public class ZipClass
	{
		public ZipClass()
		{
		}
		/// <summary>
		/// 解压缩一个对象
		/// </summary>
		/// <param name="bs">MemoryStream</param>
		/// <returns></returns>
		public static object UnZipObject(byte[] bs)
		{
			// Null or empty input returns null, mirroring ZipObject's result for a null object;
			// otherwise the bytes are decompressed and deserialised in one pass.
			if(bs==null || bs.Length==0 )
			{
				return null;
			}
			Stream s = new  MemoryStream(bs);
			BinaryFormatter bFormatter = new BinaryFormatter(); 
			C1ZStreamReader c1Stream = new C1ZStreamReader(s);  
			
			object o =bFormatter.Deserialize(c1Stream);
			return o;
		}
		public static byte[] ZipObject(object o)
		{
			if(o==null)
			{
				return null;
			}
			MemoryStream ms= new MemoryStream();
			C1ZStreamWriter c1Stream = new C1ZStreamWriter(ms);
			BinaryFormatter bFormatter = new BinaryFormatter(); 
			bFormatter.Serialize( c1Stream, o ); 
			// The compressing writer is closed before ToArray so its buffered output is written
			// into ms.
			c1Stream.Close();
			byte[] result =ms.ToArray();
			ms.Close();
			return result;
		}

		public static void writeerr(string sErr)
		{
			// Appends one line per call to the fixed err.txt file in the errlog folder on drive C,
			// in the system default encoding, and creates the folder when it is absent; the stamp
			// holds the long time only, without the date.
			if(!Directory.Exists("c:\\errlog\\"))
			{
				Directory.CreateDirectory("c:\\errlog\\");
			} 
			StreamWriter wt = new StreamWriter("c:\\errlog\\err.txt",true,System.Text.Encoding.Default);
			wt.WriteLine(DateTime.Now.ToLongTimeString() + " " + sErr);
			wt.Flush();
			wt.Close();
		}

		/// <summary>
		/// 解压缩一个 zip 文件。
		/// </summary>
		/// <param name="sZipFileName">zip 文件名</param>
		/// <param name="sDistDir">要解压到的路径</param>
		/// <param name="sErr">输出参数，错误信息</param>
		/// <returns>解压后的文件名列表</returns>
		public string[] UnZipFile(string sZipFileName, string sDistDir, out string sErr)
		{
			sErr = "";
			writeerr("开始解压缩");
			// 检查是否是有效的 zip 文件。
			if (!C1ZipFile.IsZipFile(sZipFileName) )
			{
				sErr = sZipFileName + "不是有效的文件格式";
				return null;
			}

			writeerr("压缩文件有效");
			// 如果存放文件的目录不是以分隔符结尾，就增加一个分隔符
			if ( sDistDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false )
			{
				sDistDir += System.IO.Path.DirectorySeparatorChar;
			}

			writeerr("目标目录：" + sDistDir);
			if (! Directory.Exists(sDistDir) )
			{
				Directory.CreateDirectory(sDistDir);
			}

			// 打开文件
			C1ZipFile c1File = new C1.C1Zip.C1ZipFile();
			writeerr("解压缩密码");
			c1File.Password = OperatorInfo.ZipPassword;
			string[] sFileNames = null;

			try
			{
				writeerr("打开文件");
				c1File.Open(sZipFileName);
				writeerr("打开文件成功");
				// 得到压缩包中所有文件名
				C1ZipEntryCollection entrys = c1File.Entries;
				writeerr("读取c1File.Entries");
				sFileNames = new string[entrys.Count];
				writeerr("生成sFileName");
				// 解压所有压缩的文件。
				for (int i = 0; i < entrys.Count; i++)
				{
					// Entry folders are dropped with Path.GetFileName, so two entries with the
					// same file name in different folders go to the same target and the later one
					// remains.
					sFileNames[i] = sDistDir + Path.GetFileName(entrys[i].FileName);
					writeerr("解压缩" + sFileNames[i]);
					entrys.Extract(i, sFileNames[i]);
					writeerr("解压缩文件..." + sFileNames[i] + "成功");
				}
				c1File.Close();
				writeerr("解压缩完毕");
			}
			catch(Exception ex)
			{
				// Any failure while opening or extracting returns null with the message in sErr;
				// files extracted before the failure stay on disk.
				sErr = ex.Message;
				writeerr(ex.Message);
				return null;
			}

			// 不管压缩文件中是什么路径的文件，
			// 都直接解压缩到指定的目录中。
			return sFileNames;
		}

		/// <summary>
		/// 压缩指定的文件
		/// </summary>
		/// <param name="sFiles">要压缩的文件列表</param>
		/// <param name="sDistFileName">压缩后的文件名</param>
		/// <returns></returns>
		public bool ZipFile(string[] sFiles, string sDistFileName)
		{
			// The result is always true; errors from Create or Add propagate as exceptions rather
			// than a false result.
			C1ZipFile c1File = new C1.C1Zip.C1ZipFile();
			c1File.Create(sDistFileName);
			c1File.Password = OperatorInfo.ZipPassword;
			c1File.CompressionLevel = CompressionLevelEnum.BestCompression;

			// 得到压缩文件中的文件列表
			C1ZipEntryCollection entrys = c1File.Entries;

			entrys.Add(sFiles);

			c1File.Close();

			return true;
		}
	}
}
