/*
 * Collects the playable files under the given paths on a background thread. Folders are walked
 * recursively in sorted order. Each file whose extension matches one of
 * Defines.Application.ValidExtensions, and that is not already in existsFiles, becomes a
 * DictionaryEntry of full path and file name. If the walk is not killed, it closes mainForm's
 * processing form through Invoke. mainForm and existsFiles must be set before CreateList, and
 * GetList should be read only after that close.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using JukeDoX2.Forms;
using JukeDoX2.Settings;

namespace JukeDoX2.Functions
{
	/// <summary>
	/// 指定されたファイル・フォルダから対応形式のファイルを集めてプレイリストの項目を作ります
	/// （別スレッドで動き、終わったら処理中画面を閉じる）
	/// </summary>
	public class FileList : IDisposable
	{
		public MainForm mainForm;
		/// <summary>
		/// AddFile also adds to this list, so a path given twice, or reached through two folders,
		/// is listed only once.
		/// </summary>
		public ArrayList existsFiles = new ArrayList();     // プレイリストにすでにあるファイル
		public Thread fileopenThread;

		private string[] files;
		private ArrayList list = new ArrayList();           // DictionaryEntry（Key:パス Value:ファイル名）
		private bool bKill;

		public FileList(string[] _files)
		{
			files = _files;
		}

		/// <summary>
		/// 一覧の作成を別スレッドで始めます
		/// </summary>
		public void CreateList()
		{
			fileopenThread = new Thread(new ThreadStart(MakeList));
			// As a background thread it does not keep the process alive at exit.
			fileopenThread.IsBackground = true;
			fileopenThread.Start();
		}

		/// <summary>
		/// 一覧の作成をやめます
		/// </summary>
		public void KillProcess()
		{
			// The thread is not joined; it stops at the next AddFile check of this flag.
			bKill = true;
		}

		/// <summary>
		/// 作成した一覧（DictionaryEntry）
		/// </summary>
		public ArrayList GetList()
		{
			return list;
		}

		public void Dispose()
		{
			KillProcess();
		}

		private void MakeList()
		{
			foreach (string file in files)
			{
				AddFile(file);
			}
			// A killed walk leaves the processing form open for the caller to handle.
			if (bKill)
				return;
			// 処理中画面を閉じる
			mainForm.Invoke(new ProcessingForm.ProcessDoneDelegate(mainForm.processingForm.ProcessDone));
		}

		// フォルダはその中のファイルすべて
		private void AddFile(string file)
		{
			if (bKill)
				return;
			if (Directory.Exists(file))
			{
				string[] names;
				try
				{
					names = Directory.GetFileSystemEntries(file);
				}
				catch (Exception)
				{
					// A folder whose entries can't be read is skipped with no error, and the walk
					// goes on with its siblings.
					return;
				}
				// Sorting gives the playlist a stable name order instead of the order the file
				// system returns.
				Array.Sort(names);
				foreach (string name in names)
				{
					AddFile(name);
				}
				return;
			}
			// Only the first matching extension matters; a file matching none is dropped.
			foreach (string ext in Defines.Application.ValidExtensions)
			{
				if (Func.CompareExtension(file, ext))
				{
					if (existsFiles.Contains(file) == false)
					{
						existsFiles.Add(file);
						list.Add(new DictionaryEntry(file, Path.GetFileName(file)));
					}
					return;
				}
			}
		}
	}
}
