// Stand-in for TxtEnc (the text-file encoding reader MainForm.5.cs uses): finds the encoding of a text
// file (BOM, UTF-8, EUC-JP, else Shift_JIS) and gives its text.
using System;
using System.IO;
using System.Text;

public class TxtEnc : IDisposable
{
	/// <summary>
	/// 読み込んだファイルの文字コード名。文字列にしたあとは "unicode" を指定して Text を読む
	/// </summary>
	public string Codec { get; set; } = "";

	public string Text { get; private set; } = "";

	public void SetFromTextFile(string fileName)
	{
		byte[] b = File.ReadAllBytes(fileName);
		Encoding enc;
		if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
			enc = Encoding.UTF8;
		else if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE)
			enc = Encoding.Unicode;
		else if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
			enc = Encoding.BigEndianUnicode;
		else if (IsUtf8(b))
			enc = new UTF8Encoding(false);
		else if (IsEucJp(b))
			enc = Encoding.GetEncoding("euc-jp");
		else
			enc = Encoding.GetEncoding("shift_jis");
		Codec = enc.WebName;
		// BOM は StreamReader が読み飛ばす
		using (StreamReader reader = new StreamReader(new MemoryStream(b), enc, false))
			Text = reader.ReadToEnd();
	}

	private static bool IsUtf8(byte[] b)
	{
		try
		{
			new UTF8Encoding(false, true).GetString(b);
			return true;
		}
		catch (ArgumentException)
		{
			return false;
		}
	}

	/// <summary>
	/// EUC-JP として正しいバイト列か（Shift_JIS のひらがな・漢字の多くは EUC-JP にならない）
	/// </summary>
	private static bool IsEucJp(byte[] b)
	{
		for (int i = 0; i < b.Length; i++)
		{
			if (b[i] < 0x80)
				continue;
			int trail = b[i] == 0x8F ? 2 : 1;
			if (b[i] != 0x8E && b[i] != 0x8F && (b[i] < 0xA1 || b[i] > 0xFE))
				return false;
			for (int k = 0; k < trail; k++)
			{
				if (++i >= b.Length || b[i] < 0xA1 || b[i] > 0xFE)
					return false;
			}
		}
		return true;
	}

	public void Dispose()
	{
		Text = "";
	}
}
