/*
 * Builds random strings: a file name from the current time plus a random number, and a numeric
 * code from cryptographic random bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace melnonex
{
	/// <summary>
	/// GetRandomClass 的摘要说明。
	/// </summary>
	class GetRandomClass
	{
		//获取文件名
		public string GetFileName()
		{
			Random rd=new Random();
			System.Text.StringBuilder sb=new StringBuilder();
			sb.Append(DateTime.Now.ToString("yyMMddHHmmssff"));
			// The suffix is 0 to 9998 without padding, so 1 to 4 digits follow the 14 time digits.
			sb.Append(rd.Next(0,9999).ToString());
			return sb.ToString();
		}
		//获取验证码
		public static string GetValidator()
		{
			byte[] buf=new byte[4];
			using(RNGCryptoServiceProvider rng=new RNGCryptoServiceProvider())
			{
				rng.GetBytes(buf);
			}
			// Four random bytes read as an unsigned integer, modulo 9999, give 0 to 9998, returned
			// unpadded.
			int value=(int)(BitConverter.ToUInt32(buf,0)%9999);
			return value.ToString();
		}

	}
}
