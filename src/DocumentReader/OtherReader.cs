/*
 * Acts as a JukeDoXReader that holds no document content: it keeps the path and file type it was
 * built with and reads nothing. ReadAll reports success, OpenPackage reports failure, and the core
 * properties, paragraph text and ruby list come back empty; the paragraph, cell, update, tree and
 * package-closing members throw NotImplementedException instead.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using JukeDoX2.Functions;

namespace JukeDoX2.DocumentReader
{
	class OtherReader : JukeDoXReader
	{
		// コンストラクタ
		public OtherReader( string _sFilePath, FileType _fileType )
		{
			// Stores into members inherited from JukeDoXReader; no file is opened or read here.
			sFilePath = _sFilePath;
			fileType = _fileType;
		}


		// 全ての読み
		public override bool ReadAll( int iMode )
		{
			// Reports success for every mode without reading, so loading does not fail at this
			// step.
			return true;
		}


		// パッケージを開く
		public override bool OpenPackage()
		{
			// Returns false on every call, as this reader has no package to open.
			return false;
		}


		// パッケージを閉じる
		public override void ClosePackage()
		{
			throw new System.NotImplementedException();
		}


		// コアプロパティファイル
		public override string GetCoreFilePropaties( string sFormat )
		{
			// Ignores the format string and gives an empty string in place of any property text.
			return "";
		}


		// ドキュメントを取得
		public override string GetDocPart( int iMode )
		{
			throw new System.NotImplementedException();
		}


		// ドキュメントを取得
		public override string GetDocPart( int iParagraph, ref List<Bitmap> bitmapList, int iMode )
		{
			throw new System.NotImplementedException();
		}


		// ドキュメントを取得
		public override ArrayList GetDocPartArray()
		{
			throw new System.NotImplementedException();
		}


		// 段落数を取得
		public override Int32 GetParagraphCount ()
		{
			throw new System.NotImplementedException();
		}


		// 段落リストを取得
		public override ArrayList GetParagraphList()
		{
			throw new System.NotImplementedException();
		}


		// 段落ツリーを取得
		public override bool GetParagraphTree( TreeView treeView )
		{
			throw new System.NotImplementedException();
		}


		// 段落番号から段落タイトルを取得
		public override string GetParagraphTitle( int num )
		{
			throw new System.NotImplementedException();
		}


		// 段落番号から段落テキストを取得
		public override string GetParagraphText( int num, ref List<Bitmap> bitmapList, int iMode )
		{
			// Gives empty text for any paragraph number and leaves bitmapList untouched.
			return "";
		}

		/// <summary>
		/// テキストを更新
		/// </summary>
		/// <param name="list">テキストボックスの行が入ったリスト</param>
		/// <param name="sText">更新するテキスト</param>
		/// <param name="iParagraphNo">段落番号</param>
		/// <returns>更新成功ならtrue</returns>
		public override bool UpdateFile( ArrayList list, String sText, int iParagraphNo )
		{
			throw new System.NotImplementedException();
		}

		// 段落のタイトルレベルを設定する
		public override bool SetParagraph( int paraPosition, int paraLevel )
		{
			throw new System.NotImplementedException();
		}

		// 段落を削除する
		public override bool DeleteParagraph( int paraPosition )
		{
			throw new System.NotImplementedException();
		}


		public override List<RubyInfo> GetRubyList()
		{
			// A new empty list on each call, so callers can iterate or add to it without a null
			// check.
			return new List<RubyInfo>();
		}


		// セルの値を取得
		public override ArrayList GetCellValue( int num, string worksheetName, string cellName )
		{
			throw new System.NotImplementedException();
		}


		// Excel 専用 : シート名を指定してセルリストを取得
		public override ArrayList GetCellListExcel( string sheetName )
		{
			throw new System.NotImplementedException();
		}
	}
}
