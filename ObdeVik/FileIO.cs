using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace ObdeVik
{
	/// <summary>
	/// Helper Class for File Operations
	/// 
	/// (Dependencies: ExtCollection, ExtString, ExtDictionary, ExtBytes)
	/// </summary>
	public static class FileIO
	{
		/// <summary>
		/// Schaltet Fehlermeldungen ab.
		/// </summary>
		public static bool SILENTMODE { get; set; }


		/// <summary>
		/// Hilfsvariablen für internen Transfer von speziellen Dateien
		/// </summary>

		public static string PATH_APP { get => Application.StartupPath; }

		public static string PATH_TEMP { get => Path.GetTempPath(); }


		/// <summary>
		/// Desktop Pfad
		/// </summary>
		public static string PATH_DESKTOP { get => Environment.GetFolderPath(Environment.SpecialFolder.Desktop); }

		public static string PATH_DOCUMENTS { get => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }

		public static string PATH_APPDATA_LOCAL { get => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); }


		/// <summary>
		/// This field is computed once, on first use of the class, not on each access. It needs the
		/// AssemblyCompany and AssemblyProduct attributes on the entry assembly; if either is
		/// missing, the getters below throw and the class cannot initialize. The value ends with a
		/// directory separator, so a file name can be appended directly.
		/// </summary>
		public static string PATH_STORE = Path.Combine(PATH_APPDATA_LOCAL, APP_ATTRIBUTE_COMPANY, APP_ATTRIBUTE_PRODUCT) + Path.DirectorySeparatorChar;


		/// <summary>
		/// Standardinternerpfad für temporäre XML Datei 
		/// </summary>
		public static string FILEPATH_DEFAULT_TEMPXML { get { return PATH_TEMP + "obdevik.xml"; } }

		/// <summary>
		/// Standardinternerpfad für temporäre CSV Datei 
		/// </summary>
		public static string FILEPATH_DEFAULT_TEMPCSV { get { return PATH_TEMP + "obdevik.csv"; } }

		/// <summary>
		/// Standardinternerpfad für temporäre Text Datei 
		/// </summary>
		public static string FILEPATH_DEFAULT_TEMPTXT { get { return PATH_TEMP + "obdevik.txt"; } }


		/// <summary>
		/// Each read builds a new GUID-based name, so store the result once; reading the property
		/// twice gives two different files. The name is PATH_TEMP + "obdevik" + GUID with no
		/// separator, and that prefix is what DeleteTemporaryToolFiles matches.
		/// </summary>
		public static string FILEPATH_TEMP { get { return PATH_TEMP + "obdevik" + Guid.NewGuid().ToString(); } }

		public static string FILEPATH_DEFAULT_STOREOBIS { get { return PATH_STORE + "obdevik_obismap.xml"; } }

		public static string FILEPATH_DEFAULT_STORECERT { get { return PATH_STORE + "obdevik_cert.pem"; } }

		public static string FILEPATH_DEFAULT_STOREKEY { get { return PATH_STORE + "obdevik_privkey.pem"; } }

		public static string FILEPATH_DEFAULT_STOREAKEY { get { return PATH_STORE + "obdevik_aprivkey.pem"; } }

		public static string FILEPATH_DEFAULT_STOREACERT { get { return PATH_STORE + "obdevik_acert.pem"; } }


		public static string DIR_START { get; set; }

		public static string FILEPATH_LASTFILE { get; set; }


		public static string APP_ATTRIBUTE_COMPANY
		{
			get
			{
				return ((AssemblyCompanyAttribute)Attribute
						.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyCompanyAttribute), false)).Company;
			}
		}


		public static string APP_ATTRIBUTE_TITLE
		{
			get
			{
				return ((AssemblyTitleAttribute)Attribute
					.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyTitleAttribute), false)).Title;
			}
		}


		/// <summary>
		/// Unlike the neighbouring attribute getters, a missing description yields null instead of
		/// throwing.
		/// </summary>
		public static string APP_ATTRIBUTE_DESCRIPTION
		{
			get
			{
				return ((AssemblyDescriptionAttribute)Attribute
					.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyDescriptionAttribute), false))?.Description;
			}
		}


		public static string APP_ATTRIBUTE_PRODUCT
		{
			get
			{
				return ((AssemblyProductAttribute)Attribute
					.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyProductAttribute), false)).Product;
			}
		}


		public static string APP_ATTRIBUTE_COPYRIGHT
		{
			get
			{
				return ((AssemblyCopyrightAttribute)Attribute
					.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyCopyrightAttribute), false)).Copyright;
			}
		}


		public static string APP_ATTRIBUTE_VERSION { get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); } }

		public static string APP_NAME { get { return Assembly.GetEntryAssembly().GetName().Name; } }

		public static string APP_NAME_AND_VERISON
		{
			get
			{
				// On .NET 8, code page 1252 can only be obtained after this provider is
				// registered. The Encoding.GetEncoding(1252) call in Write depends on this getter
				// having been read first, unless the provider is registered elsewhere.
				Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

				if (!ExistsDir(PATH_STORE)) CheckOrCreateDir(PATH_STORE); //<<muessen asap existieren!

				StringBuilder sb = new StringBuilder();
				Version version = Assembly.GetEntryAssembly().GetName().Version;
				sb.Append(APP_ATTRIBUTE_TITLE);
				sb.Append(" v");
				sb.Append(version.Major.ToString());
				sb.Append(".");
				sb.Append(version.Minor.ToString());
				sb.Append("  Build ");
				sb.Append(version.Build.ToString() + "." + version.Revision.ToString());


				return sb.ToString();
			}
		}

		public static Icon CORPORATE_ICON { get { return Properties.Resources.telvolor_small; } }

		#region File Fundamentals


		public static void DeleteTemporaryToolFiles()
		{
			// Only the top level of the temp folder is searched; the pattern also matches the
			// fixed obdevik.xml, .csv and .txt files. If a delete throws, for example on a locked
			// file, the remaining files are left in place.
			string[] files = GetDirFileList(PATH_TEMP, "obdevik*", false);
			foreach (string file in files ?? new string[0])
			{
				DeleteFile(file);
			}
		}


		public static bool Exists(string filepath)
		{
			return File.Exists(filepath);
		}


		public static void CheckOrCreateFiles(Dictionary<string, string> dicSourceTarget)
		{
			if (dicSourceTarget == null) return;
			try
			{
				foreach (string sourceKey in dicSourceTarget.Keys)
				{
					string target = dicSourceTarget[sourceKey];
					// Only missing targets are copied, so existing files are never overwritten.
					// The first exception stops the remaining entries, and its message is shown
					// even in SILENTMODE.
					if (!Exists(target)) CopyFileTo(sourceKey, target);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "FileOps - CheckOrCreateFiles Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		public static void CheckOrCreateApplicationFiles(List<string> listFileEndings)
		{
			// The store folder must exist first, because CopyFileTo neither checks nor creates the
			// target directory.
			CheckOrCreateDir(PATH_STORE);

			if (listFileEndings != null)
			{
				foreach (string fileEnding in listFileEndings)
				{
					Dictionary<string, string> dicSourceTarget = new Dictionary<string, string>();

					// Only the top level of the startup folder is searched, with fileEnding given
					// without a dot, for example "xml" becomes "*.xml".
					string[] files = GetDirFileList(Application.StartupPath + "\\", "*." + fileEnding, false);
					foreach (string filepath in files ?? new string[0])
					{
						string filename = ExtractFileName(filepath);
						ExtDictionary.AddToFileDictionary(dicSourceTarget, filename);
					}

					CheckOrCreateFiles(dicSourceTarget);
				}
			}
		}


		public static void CopyFileToTemp(string filepath, string destFileName)
		{
			// Skipped when the source already is the temp target, because File.Copy onto the same
			// file throws.
			if (filepath != PATH_TEMP + destFileName) File.Copy(filepath, PATH_TEMP + destFileName, true);
		}


		/// <summary>
		/// Kopiert vorherige Datei in die aktuelle Datei - nach Vorhandensein der Dateien wird nicht geprüft.
		/// 
		/// Crash verhindern: Zielverzeichnis wird hier NICHT geprüft oder angelegt.
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="targetPath"></param>
		public static void CopyFileTo(string sourcePath, string targetPath)
		{
			// Nothing is copied for a null or empty source, the sentinel "blank", or a source
			// equal to the target. File.Copy onto itself would throw, and an existing target is
			// overwritten.
			if (!sourcePath.IsNullOrEmpty() && sourcePath != targetPath && sourcePath != "blank") File.Copy(sourcePath, targetPath, true);
		}


		public static void CopyFilesFromFolder(string sourceFolder, string destFolder, string fileExtension)
		{
			// fileExtension is a search pattern such as "*.xml". The search is recursive, but
			// every file lands directly in destFolder, so when two subfolders hold the same name,
			// the first one found is copied and later ones are skipped.
			string[] files = GetDirFileList(sourceFolder, fileExtension, true);
			// A missing or unreadable source folder gives null, and nothing is copied.
			foreach (string file in files ?? new string[0])
			{
				string filename = ExtractFileName(file);
				string target = destFolder;

				if (target != null && !target.EndsWith("\\")) target = target + "\\";

				target += filename;

				if (!Exists(target)) File.Copy(file, target, true);
			}
		}


		/// <summary>
		/// Alias
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		public static byte[] Read(string filepath)
		{
			return ReadSmart(filepath);
		}


		/// <summary>
		/// Liest Datei als String.
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		public static string ReadAsString(string filepath)
		{
			string content = "";
			if (Exists(filepath))
			{
				using (StreamReader sr = new StreamReader(filepath))
				{
					content = sr.ReadToEnd();
				}
			}

			return content;
		}


		/// <summary>
		/// Liest Datei als String, Codepage 1252.
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		public static string ReadAsString1252(string filepath)
		{
			byte[] data = ReadSmart(filepath);
			return (data == null) ? "" : data.AsString1252();
		}


		public static string ReadUTF(string filepath)
		{
			byte[] data = ReadSmart(filepath);
			if (data == null) return "";
			string str = data.AsString1252();

			// The bytes are first decoded as 1252 only to look for markers. The file is re-decoded
			// as UTF-8 when it starts with the byte order mark or contains an XML declaration with
			// encoding="UTF-8" or "utf-8"; any other spelling stays 1252.
			bool isUTF8Prefix =
							(data.Length > 3 && data[0] == 0xef && data[1] == 0xbb && data[2] == 0xbf)
							|| str.Contains("encoding=\"UTF-8\"") || str.Contains("encoding=\"utf-8\"");
			if (isUTF8Prefix)
				str = data.AsString(Encoding.UTF8);

			return str;
		}


		/// <summary>
		/// Lässt Datei einlesen. Bei Fehlern wird eine temporäre Datei angelegt und der Vorgang wiederholt.
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		private static byte[] ReadSmart(string filepath)
		{
			byte[] data = null;

			try
			{
				data = ReadBytes(filepath);
			}
			catch
			{
				// If the direct read fails, the file is copied to a fresh temp path and the copy
				// is read instead. That copy is left in the temp folder until
				// DeleteTemporaryToolFiles runs. Null is returned when the copy or the second read
				// also fails.
				string tempFilePath = FILEPATH_TEMP;
				try
				{
					CopyFileTo(filepath, tempFilePath);
					data = ReadBytes(tempFilePath);
				}
				catch (Exception exc)
				{
					if (!SILENTMODE)
						MessageBox.Show(exc.Message, "FileIO - Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			return data;
		}


		public static byte[] ReadBytes(string filepath)
		{
			byte[] content = new byte[0];
			// FileShare.Read lets other readers keep the file open, but the open fails while
			// another handle has it open for writing.
			using (FileStream fileStream = File.Open(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				content = new byte[fileStream.Length];
				fileStream.Read(content, 0, (int)fileStream.Length);
				fileStream.Close();
			}

			return content;
		}


		/// <summary>
		/// Lies Datei mit ANSI ISO_8859-1: Codepage 1252 für CopyText englische Uhrzeichen, istWINDOWS-1252(hat auch 1250, 1251, 1253-1257)
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static List<string> ReadLines1252(string filePath)
		{
			string content = Read(filePath).AsString1252();
			// The text is decoded as 1252. Only CRLF splits lines and empty
			// entries are dropped, so blank lines are lost and an LF-only file comes back as one
			// line.
			string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			return lines.ToList();
		}


		/// <summary>
		/// Alternativ verwenden, wenn nur einzelne Zeilen bei Dateien benötigt werden- zum Speichern etc.; Standardmethode für alte Dateien der Notebooks
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		public static List<string> ReadLines(string filepath)
		{
			List<string> content = new List<string>();
			try
			{
				// The source is copied to the fixed FILEPATH_DEFAULT_TEMPTXT and the copy is read,
				// so each call overwrites that file. StreamReader picks UTF-8 unless a byte order
				// mark says otherwise, and blank lines are kept.
				CopyFileTo(filepath, FILEPATH_DEFAULT_TEMPTXT);
				string line;

				using (StreamReader file = new StreamReader(FILEPATH_DEFAULT_TEMPTXT))
				{
					while ((line = file.ReadLine()) != null)
					{
						content.Add(line);
					}
					file.Close();
				}
			}
			catch (Exception exc)
			{
				if (!SILENTMODE)
					MessageBox.Show(exc.Message, "FileIO - ReadLines Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return content;
		}


		/// <summary>
		/// Alias
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static bool Write(string filepath, byte[] bytes)
		{
			return WriteAll(filepath, bytes);
		}


		/// <summary>
		/// Schreibt String in Datei, Codepage 1252.
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="content"></param>
		/// <returns></returns>
		public static bool Write(string filepath, string content)
		{
			byte[] data = content.AsBytes1252();

			return WriteAll(filepath, data);
		}


		/// <summary>
		/// Datei schreiben, isUTF ist UTF8 oder ANSI (ISO_8859-1: Codepage 1252)? C# speichert standardmäßig auf UTF-8 ab!
		/// <para>Hinweis: Bei nicht passender Codepage werden keine Umlaute/Sonderzeichen korrekt dargestellt.</para>
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="content"></param>
		/// <param name="isUTF"></param>
		/// <returns></returns>
		public static bool Write(string filepath, string content, bool isUTF)
		{
			// UTF8Encoding(true) writes a byte order mark, so UTF-8 output starts with EF BB BF,
			// which ReadUTF checks for.
			Encoding encodingA = new UTF8Encoding(true);

			try
			{
				if (isUTF)
				{
					using (StreamWriter sw = new StreamWriter(filepath, false, encodingA))
					{
						sw.Write(content);
						sw.Close();
					}
					return true;
				}
				else
				{
					// If the code-page provider is not registered, this call throws; the catch
					// below then shows the error (unless SILENTMODE) and the method returns false.
					// Characters that 1252 cannot hold are replaced by the encoding's fallback
					// during Convert.
					Encoding encodingB = Encoding.GetEncoding(1252);
					string contentB = encodingB.GetString(
									Encoding.Convert(encodingA, encodingB, encodingA.GetBytes(content))
									);
					using (StreamWriter sw = new StreamWriter(filepath, false, encodingB))
					{
						sw.Write(contentB);
						sw.Close();
					}
					return true;
				}
			}
			catch (Exception exc)
			{
				if (!SILENTMODE)
					MessageBox.Show(exc.Message, "FileIO - Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}


		/// <summary>
		/// Hängt Bytes an Datei an.
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static bool WriteAppend(string filepath, byte[] bytes)
		{
			// A null array counts as success here because there is nothing to append, while
			// WriteAll returns false for null. FileMode.Append creates the file when it is
			// missing.
			if (bytes == null) return true;
			try
			{
				using (FileStream fileStream = new FileStream(filepath, FileMode.Append, FileAccess.Write))
				{
					fileStream.Write(bytes, 0, bytes.Length);
					fileStream.Close();
				}
				return true;
			}
			catch (Exception exc)
			{
				if (!SILENTMODE)
					MessageBox.Show(exc.Message, "FileIO - Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}


		/// <summary>
		/// Schreibt Bytes in Datei.
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		private static bool WriteAll(string filepath, byte[] bytes)
		{
			if (bytes == null) return false;
			try
			{
				// FileMode.Create truncates an existing file, so the old content is fully
				// replaced.
				using (FileStream fileStream = new FileStream(filepath, FileMode.Create, FileAccess.Write))
				{
					fileStream.Write(bytes, 0, bytes.Length);
					fileStream.Close();
				}
				return true;
			}
			catch (Exception exc)
			{
				if (!SILENTMODE)
					MessageBox.Show(exc.Message, "FileIO - Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}


		/// <summary>
		/// Datei in Verzeichnis schreiben. Return ist der erstellte Filepath.
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="extension"></param>
		public static string WriteTemp(byte[] bytes, string extension = ".txt")
		{
			// extension must include the dot. The path is returned even if the write failed, so
			// check that the file exists if that matters.
			string filepath = FILEPATH_TEMP + extension;
			Write(filepath, bytes);
			return filepath;
		}


		/// <summary>
		/// Datei in Verzeichnis schreiben. Return ist der erstellte Filepath.
		/// </summary>
		/// <param name="content"></param>
		/// <param name="extension"></param>
		public static string WriteTemp(string content, string extension = ".txt")
		{
			string filepath = FILEPATH_TEMP + extension;
			Write(filepath, content);
			return filepath;
		}


		/// <summary>
		/// Datei in Verzeichnis schreiben. Return ist der erstellte Filepath.
		/// </summary>
		/// <param name="content"></param>
		/// <param name="isUTF"></param>
		/// <param name="extension"></param>
		public static string WriteTemp(string content, bool isUTF, string extension = ".txt")
		{
			string filepath = FILEPATH_TEMP + extension;
			Write(filepath, content, isUTF);
			return filepath;
		}


		public static void DeleteFile(string filepath)
		{
			if (File.Exists(filepath))
			{
				File.Delete(filepath);
			}
		}


		public static void DeleteFolder(string path)
		{
			if (ExistsDir(path))
			{
				// Directory.Delete without the recursive flag only removes an empty folder; a
				// folder with content throws IOException.
				Directory.Delete(path);
			}
		}


		public static void FolderUp(TextBox tb)
		{
			if (tb == null) return;
			tb.Text = FOLDER_UP(tb.Text);

			if (tb.Text.IsNullOrEmpty()) tb.Text = PATH_DESKTOP;
		}


		#endregion

		#region Directories


		public static bool ExistsDir(string path)
		{
			return Directory.Exists(path);
		}


		public static void CheckOrCreateDir(string path)
		{
			if (!Directory.Exists(path)) Directory.CreateDirectory(path);
		}


		/// <summary>
		/// Liefert einen gültigen Verzeichnispfad, legt ihn auf Wunsch an.
		/// </summary>
		/// <param name="path"></param>
		public static string SetValidFolderPath(string path, string defaultPath, bool askToCreate = true)
		{
			if (path.IsNullOrEmpty()) path = defaultPath;
			// Example: "C:\data\" becomes "C:\data", and the path of an existing file becomes its
			// folder. When the folder is missing and the user declines or askToCreate is false,
			// defaultPath is returned without checking that it exists.
			if (path.EndsWith("\\")) path = path.Substring(0, path.Length - 1);
			else if (Exists(path)) path = ExtractDirPath(path);

			if (!ExistsDir(path))
			{
				DialogResult result = DialogResult.No;
				if (askToCreate)
					result = MessageBox.Show("Dieser Dateipfad:\n\n" + path + "\n\nexistiert nicht, soll es erzeugt werden?", "Dateipfad anlegen?",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) CheckOrCreateDir(path);
				else path = defaultPath;
			}
			return path;
		}


		public static string SetValidFolderPathTextbox(TextBox tb, string path, string defaultPath, bool askToCreate = true)
		{
			tb.Text = SetValidFolderPath(path, defaultPath, askToCreate);
			// Red means the returned path does not exist, which can happen when defaultPath itself
			// is missing.
			tb.ForeColor = ExistsDir(tb.Text) ? Color.SeaGreen : Color.Red;
			return tb.Text;
		}


		public static bool IsDirectoryAccessWriteProtected(string path)
		{
			try
			{
				// The result is true when the first rule on writing data into this folder for the
				// current user or one of the user's groups denies it, when no rule grants it, or when
				// reading its security is denied. Other exceptions propagate.
				DirectorySecurity ds = new DirectorySecurity(path, AccessControlSections.Access | AccessControlSections.Owner | AccessControlSections.Group);
				WindowsIdentity user = WindowsIdentity.GetCurrent();

				foreach (FileSystemAccessRule rule in ds.GetAccessRules(true, true, typeof(SecurityIdentifier)))
					if ((rule.FileSystemRights & FileSystemRights.WriteData) != 0 && (rule.PropagationFlags & PropagationFlags.InheritOnly) == 0
						&& (rule.IdentityReference.Equals(user.User) || user.Groups.Contains(rule.IdentityReference)))
						return rule.AccessControlType == AccessControlType.Deny;

				return true;
			}
			catch (UnauthorizedAccessException)
			{
				return true;
			}
		}


		public static bool IsFileLocked(string path)
		{
			FileStream stream = null;

			try
			{
				// FileShare.None makes any other open handle, even a read-only one, count as
				// locked. A missing file raises FileNotFoundException, an IOException, and so also
				// returns true. UnauthorizedAccessException is not caught.
				stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
				stream.Close();
			}
			catch (IOException)
			{
				//the file is unavailable because it is:
				//still being written to
				//or being processed by another thread
				//or does not exist (has already been processed)
				if (stream != null) stream.Close();
				return true;
			}

			//file is not locked
			return false;
		}


		/// <summary>
		/// Prüft auf Existenz eines Files mit übergebenem Dateinamen und übergebener Extension im Verzeichnis.
		/// Der gefundene Filepath ist bereits ein Ergebnis.
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="filename"></param>
		/// <param name="extension"></param>
		/// <param name="rekursiv"></param>
		/// <returns></returns>
		public static string GetFilePathForFilename(string directory, string filename, string extension, bool rekursiv = false)
		{
			// extension is given without a dot. An empty string, not null, means not found.
			string file = directory + "\\" + filename + "." + extension;
			if (File.Exists(file)) return file;

			return "";
		}


		/// <summary>
		/// Liefert Dateiliste aller Dateien im angegebenen Verzeichnis für den angegebenen SearchPattern, 
		/// gibt null zurück, wenn das Verzeichnis leer oder nicht vorhanden ist.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="searchPattern"></param>
		/// <returns></returns>
		public static string[] GetDirFileList(string path, string searchPattern, bool rekursiv = true)
		{
			// The result is null for an empty path, a missing folder or any enumeration error, but
			// an existing folder with no matches gives an empty array. Callers must handle both.
			if (path.IsNullOrEmpty() || !Directory.Exists(path)) return null;

			try
			{
				return Directory.GetFiles(path, searchPattern, rekursiv ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
			catch
			{
				return null;
			}
		}


		/// <summary>
		/// Liefert Liste aller Folders im angegebenen Verzeichnis für den angegebenen SearchPattern, 
		/// gibt null zurück, wenn das Verzeichnis nicht vorhanden ist.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="searchPattern"></param>
		/// <returns></returns>
		public static string[] GetDirFolderList(string path, string searchPattern, bool rekursiv = true)
		{
			if (!Directory.Exists(path)) return null;

			try
			{
				return Directory.GetDirectories(path, searchPattern, rekursiv ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
			catch
			{
				return null;
			}
		}


		#endregion

		#region Dialog Operations


		public static string ChooseDirectory(string startDir, Control setDir = null)
		{
			string selectedPath = "";
			using (FolderBrowserDialog dirdialog = new FolderBrowserDialog())
			{
				// DIR_START is shared by all dialogs and changes only when the user confirms.
				dirdialog.SelectedPath = !string.IsNullOrEmpty(startDir) ? startDir : DIR_START;
				if (dirdialog.ShowDialog() == DialogResult.OK)
				{
					DIR_START = dirdialog.SelectedPath;
					selectedPath = dirdialog.SelectedPath;
					if (setDir != null) setDir.Text = selectedPath;
				}
			}

			return selectedPath;
		}


		public static string ChooseFile(string startDir = "", string defaultExt = "", string filter = "", string title = "", Control setFile = null)
		{
			string selectedPath = "";
			using (OpenFileDialog filedialog = new OpenFileDialog())
			{
				filedialog.InitialDirectory = !string.IsNullOrEmpty(startDir) ? startDir : DIR_START;
				filedialog.Multiselect = false;
				if (!string.IsNullOrEmpty(defaultExt)) filedialog.DefaultExt = defaultExt;
				if (!string.IsNullOrEmpty(filter)) filedialog.Filter = filter;
				if (!string.IsNullOrEmpty(title)) filedialog.Title = title;

				filedialog.CheckFileExists = true;
				filedialog.CheckPathExists = true;
				filedialog.ShowReadOnly = true;

				if (filedialog.ShowDialog() == DialogResult.OK)
				{
					// The next file dialog starts in the folder of the file just chosen.
					DIR_START = ExtractDirPath(filedialog.FileName);
					FILEPATH_LASTFILE = filedialog.FileName;
					selectedPath = filedialog.FileName;
					if (setFile != null) setFile.Text = selectedPath;
				}
			}

			return selectedPath;
		}


		/// <summary>
		/// Filter für Available Filechoices (.XML, .PDF usw.) oder * = alle
		/// </summary>
		/// <param name="extension">X|Y|Z ext separated by | (pipes) or * for all</param>
		/// <returns></returns>
		public static string GetFilter(string extension, bool DE = false)
		{
			if (extension == null) extension = "";

			// Examples: "xml" gives "XML Files (*.xml)|*.xml". "xml|pdf" gives "Supported Files
			// (*.xml;*.pdf)|*.xml;*.pdf|XML Files|*.xml;*.XML|PDF Files|*.pdf;*.PDF".
			if (extension == "*.*") return DE ? "Alle Dateien|*.*" : "All Files|*.*";

			string filter = "";
			string[] extensions = extension.Split('|');
			foreach (string ext in extensions)
			{
				if (ext == "*.*")
				{
					filter += DE ? "Alle Dateien|*.*" : "All Files|*.*";
					continue;
				}

				filter += ext.ToUpper() + (DE ? " Dateien|*." : " Files|*.")
						+ ext.ToLower() + ";*." + ext.ToUpper() + "|";
			}

			if (extensions.Length > 1)
			{
				string supportedfilter = "";
				foreach (string ext in extensions)
				{
					if (ext == "*.*") continue;

					supportedfilter += "*." + ext.ToLower() + ";";
				}
				supportedfilter = supportedfilter.Substring(0, supportedfilter.Length - 1);
				supportedfilter = (DE ? "Unterstützte Dateien (" : "Supported Files (") + supportedfilter + ")|" + supportedfilter + "|";

				filter = supportedfilter + filter;
			}
			else
			{
				// With a single extension, the per-extension text built in the loop is discarded
				// and replaced by this one entry.
				filter = extension.ToUpper() + (DE ? " Dateien (*." : " Files (*.")
						+ extension.ToLower() + ")|*." + extension.ToLower();
			}

			// Each loop entry ends with a pipe, so the last one is trimmed; a trailing pipe would
			// leave an empty pair in the dialog filter.
			if (filter.EndsWith("|")) filter = filter.Remove(filter.Length - 1);
			return filter;
		}


		/// <summary>
		/// für CreateOpenFileDialog ohne setting filepath.
		/// </summary>
		/// <param name="con"></param>
		/// <param name="extension"></param>
		/// <returns></returns>
		public static string ChooseFile(Control con, string extension)
		{
			return ChooseFile(ExtractDirPath(con == null ? "" : con.Text), extension, GetFilter(extension), "Choose File", con);
		}


		/// <summary>
		/// for CreateOpenFileDialog ohne setting filepath.
		/// </summary>
		/// <param name="con"></param>
		/// <param name="extension"></param>
		/// <returns></returns>
		public static string ChooseFile(Control con, string extension, string title)
		{
			return ChooseFile(ExtractDirPath(con == null ? "" : con.Text), extension, GetFilter(extension), title, con);
		}


		/// <summary>
		/// Anwendung:
		/// <para>SaveFileDialog sfd = FileIO.OpenSaveFileDialog("", "xml", "RENVOVEL File speichern", "RENVOVEL_StS_ResFile");</para>
		/// </summary>
		/// <param name="startDir"></param>
		/// <param name="extension"></param>
		/// <returns></returns>
		public static SaveFileDialog OpenSaveFileDialog(string startDir = "", string extension = "*.*",
															string title = "Save File", string sampleName = "", bool DE = false)
		{
			// The dialog is not disposed here; on OK the caller owns it and reads FileName from
			// it. Cancel returns null.
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.InitialDirectory = !string.IsNullOrEmpty(startDir) ? startDir : DIR_START;
			sfd.DefaultExt = extension;
			sfd.Filter = GetFilter(extension, DE);
			sfd.Title = title;
			if (!string.IsNullOrEmpty(sampleName)) sfd.FileName = sampleName;
			sfd.CheckPathExists = true;

			if (sfd.ShowDialog() == DialogResult.OK)
			{
				DIR_START = ExtractDirPath(sfd.FileName);
				FILEPATH_LASTFILE = sfd.FileName;
				return sfd;
			}
			else return null;
		}


		/// <summary>
		/// SaveDialog mit bestimmten Eigenschaften, 
		/// 
		/// Target ist in das gewähle Verzeichnis gemeint.
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="startDir"></param>
		/// <param name="defaultExt"></param>
		/// <param name="filter"></param>
		/// <param name="title"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static bool SaveDialogFull(byte[] bytes, string startDir, string defaultExt,
										string filter, string title, string fileName)
		{

			using SaveFileDialog sfd = new SaveFileDialog();
			sfd.InitialDirectory = !string.IsNullOrEmpty(startDir) ? startDir : DIR_START;
			sfd.DefaultExt = defaultExt;
			sfd.Filter = filter;
			sfd.Title = title;
			if (!string.IsNullOrEmpty(fileName)) sfd.FileName = fileName;
			sfd.CheckPathExists = true;

			// DIR_START and FILEPATH_LASTFILE are updated before the write, so they change even if
			// writing fails. The result is false on cancel, on a null array or on a write error.
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				DIR_START = ExtractDirPath(sfd.FileName);
				FILEPATH_LASTFILE = sfd.FileName;
				return Write(sfd.FileName, bytes);
			}
			else return false;
		}


		/// <summary>
		/// SaveDialog und Zielverzeichnis öffnen, 
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="startDir"></param>
		/// <param name="defaultExt"></param>
		/// <param name="filter"></param>
		/// <param name="title"></param>
		/// <param name="filename"></param>
		public static void SaveAndOpen(byte[] bytes, string startDir, string defaultExt,
										string filter, string title, string filename)
		{
			bool didnotabort = SaveDialogFull(bytes, startDir, defaultExt, filter, title, filename);
			// After a successful save, DIR_START is the folder of the saved file, so that folder
			// is opened.
			if (!string.IsNullOrEmpty(DIR_START) && didnotabort) OpenDir(DIR_START);
		}


		/// <summary>
		/// Datensicher in gemerktes saveverzeichnis speichern.
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="filename"></param>
		public static void SaveSilent(byte[] bytes, string filename)
		{
			string dirpath = ExtractDirPath(filename);
			// When the folder is missing, nothing is written and no message or result signals it.
			if (Directory.Exists(dirpath))
			{
				FILEPATH_LASTFILE = filename;
				Write(filename, bytes);
			}
		}


		/// <summary>
		/// SaveDialog mit Standardeigenschaften aus den gegebenen Parametern, 
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="startDir"></param>
		/// <param name="extension"></param>
		/// <param name="title"></param>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static bool SaveDialog(byte[] bytes, string startDir = "",
										string extension = "*.*", string title = "Save File", string fileName = null)
		{
			return SaveDialogFull(bytes, startDir, extension, GetFilter(extension), title, fileName);
		}


		#endregion.

		#region Open File or Folder


		public static string ChooseFileOrFolder(bool isFolder, string startDirOrFile, string extension, bool DE = true)
		{
			using FOpen dialog = new FOpen(isFolder, extension, startDirOrFile, DE);
			// Any result other than OK gives an empty string.
			if (DialogResult.OK == dialog.ShowDialog()) return isFolder ? dialog.SelectedFolder : dialog.SelectedFile;
			else return "";
		}
		public static byte[] ChooseFileOrFolderAndRead(bool isFolder, string startDirOrFile, string extension)
		{
			string filepath = ChooseFileOrFolder(isFolder, startDirOrFile, extension);
			// Cancel gives an empty array, while a failed read gives null from ReadSmart.
			return filepath.IsNullOrEmpty() ? new byte[0] : Read(filepath);
		}


		#endregion

		#region Open Files


		/// <summary>
		/// Öffnet das angegebenem Verzeichnis im Explorer, wenn es vorhanden ist.
		/// </summary>
		/// <param name="folderpath"></param>
		public static void OpenDir(string folderpath)
		{
			// This message is shown even in SILENTMODE.
			if (!Directory.Exists(folderpath))
				MessageBox.Show("Directory not found!", "FileIO - OpenDir Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
			{
				Directory.CreateDirectory(folderpath);
				using System.Diagnostics.Process explorer = new System.Diagnostics.Process();
				explorer.StartInfo = new System.Diagnostics.ProcessStartInfo("explorer.exe", folderpath) { UseShellExecute = true };
				explorer.Start();
			}
		}


		/// <summary>
		/// Versucht angegebene Datei zu öffnen, z.B. mit extern registriertem Programm (XLSX an Excel usw.)
		/// </summary>
		/// <param name="filepath"></param>
		public static void OpenFile(string filepath)
		{
			try
			{
				using System.Diagnostics.Process p = new System.Diagnostics.Process();
				// UseShellExecute must be true on .NET 8 for a document to open with its
				// registered program; the default is false there.
				p.StartInfo = new System.Diagnostics.ProcessStartInfo(filepath) { UseShellExecute = true };
				p.Start();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "FileIO - OpenFile Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		#endregion

		#region General Operations


		public static string ExtractFileName(string filepath)
		{
			if (filepath == null) return null;
			// Backslashes and slashes count as separators. Example: "C:\a\b.txt" or "/a/b.txt" gives
			// "b.txt". Without a separator, or with one only at index 0, the input comes back unchanged.
			int index = filepath.LastIndexOfAny(new[] { '\\', '/' });
			if (index > 0 && index < filepath.Length)
			{
				return filepath.Substring(index + 1);
			}
			return filepath;
		}


		public static string ExtractDirPath(string filepath)
		{
			if (filepath == null) return null;
			// Backslashes and slashes count as separators. Example: "C:\a\b.txt" or "/a/b.txt" gives
			// "C:\a" or "/a". A bare file name comes back as itself, not as an empty folder.
			int index = filepath.LastIndexOfAny(new[] { '\\', '/' });
			if (index > 0 && index < filepath.Length)
			{
				return filepath.Substring(0, index);
			}
			return filepath;
		}


		/// <summary>
		/// Wert wird zwischen oder als Block zu diesen optionalen Zeichen "" gesetzt. 
		/// 
		/// Der Eingabeparam und der gefundene Key dürfen nicht das gleiche Zeichen haben.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="filepath"></param>
		/// <param name="valBraket"></param>
		/// <returns></returns>
		public static string ExtractFileElement(string key, string filepath, string valBraket = "\"")
		{
			string content = ReadAsString1252(filepath);

			// Only the first occurrence of key is used. Because the test is greater than 0, a key
			// at the very start of the file counts as not found. Example: content x name="abc"
			// with key "name" gives "abc".
			int l = content.IndexOf(key);
			if (l > 0)
			{
				l = content.IndexOf(valBraket, l);
				if (l > 0)
				{
					// The value starts one character after the opening bracket, so valBraket is
					// taken to be a single character.
					int r = content.IndexOf(valBraket, l + 1);
					if (r > 0)
					{
						return content.Substring(l + 1, r - l - 1);
					}
				}
			}
			return "";
		}


		/// <summary>
		/// Liefert den Dateiinhalt zwischen valueStartsFromThis und valueEndsWithThis.
		/// </summary>
		/// <param name="filepath"></param>
		/// <param name="valueStartsFromThis"></param>
		/// <param name="valueEndsWithThis"></param>
		/// <returns></returns>
		public static string ExtractFileValue(string filepath, string valueStartsFromThis, string valueEndsWithThis)
		{
			// The file is read with StreamReader (UTF-8 unless a byte order mark says otherwise),
			// while ExtractFileElement decodes as 1252.
			string content = ReadAsString(filepath);

			if (content.Contains(valueStartsFromThis))
				return content.SubstringFrom(valueStartsFromThis, true).SubstringTo(valueEndsWithThis, true);

			return "";
		}


		/// <summary>
		/// Gibt die Extension der Datei (ohne Punkt, kleingeschrieben) zurück.
		/// </summary>
		/// <param name="filepath"></param>
		/// <returns></returns>
		public static string ExtractExtension(string filepath)
		{
			if (filepath == null) return null;
			// Example: "C:\a\b.TXT" gives "txt". The last dot anywhere is used, so "C:\v1.2\file"
			// gives "2\file". Without a dot, the whole path is returned unchanged and not
			// lowercased.
			int index = filepath.LastIndexOf(".");
			if (index > 0 && index < filepath.Length)
			{
				return filepath.Substring(index + 1).ToLower();
			}
			return filepath;
		}


		/// <summary>
		/// Demo Window für Element
		/// </summary>
		/// <param name="title"></param>
		/// <param name="data"></param>
		public static void ShowFile(string title, byte[] data, bool german = true, bool asHex = false)
		{
			using (Form f = new Form())
			{
				f.ShowIcon = false;
				f.Text = title;
				using (RichTextBox rtb = new RichTextBox())
				{
					rtb.Dock = DockStyle.Fill;
					f.Controls.Add(rtb);
					rtb.Text = asHex ? data.AsHex(false) : data.AsString1252();
					using (Button save = new Button())
					{
						save.Dock = DockStyle.Bottom;
						save.Height = 30;
						save.Text = german ? "Speichern" : "Save";
						// This DialogResult closes the form when the button is clicked, so no
						// click handler is needed.
						save.DialogResult = DialogResult.OK;
						f.Controls.Add(save);
						f.StartPosition = FormStartPosition.CenterParent;
						f.Size = new System.Drawing.Size(640, 720);
						if (f.ShowDialog() == DialogResult.OK)
						{
							// The original data is saved, not any edits made in the text box.
							SaveDialog(data);
						}
					}
				}
			}
		}


		/// <summary>
		/// 
		/// Achtung - Standard Verzeichnis ist PATH_STORE
		/// wenn Null ist
		/// </summary>
		public static Dictionary<string, string> GetAvailableFilePaths(string filterpattern, string dir = null)
		{
			return GetFilenameFilepathDic(dir ?? PATH_STORE, filterpattern, false);
		}


		/// <summary>
		/// TopDirectoryOnly
		/// </summary>
		/// <param name="dir"></param>
		/// <param name="filterpattern"></param>
		/// <param name="isFolder"></param>
		/// <returns></returns>
		public static Dictionary<string, string> GetFilenameFilepathDic(string dir, string filterpattern, bool isFolder)
		{
			string[] filespaths = null;
			if (isFolder) filespaths = GetDirFolderList(dir, filterpattern, false);
			else filespaths = GetDirFileList(dir, filterpattern, false);
			Dictionary<string, string> filenameFilepathDic = new Dictionary<string, string>();

			if (filespaths.IsNullOrEmpty()) return filenameFilepathDic;

			// The key is the part after the last backslash. Only the top level is listed, so names
			// within one folder do not collide in Add.
			foreach (string filepath in filespaths)
				filenameFilepathDic.Add(filepath.SubstringBackwardFrom("\\", true), filepath);
			return filenameFilepathDic;
		}


		/// <summary>
		/// Trailing backslashes are stripped first, so the last separator found is the one before
		/// the final folder name.
		/// </summary>
		public static string FOLDER_UP(string path)
		{
			while (path.EndsWith("\\")) path = path.Substring(0, path.Length - 1);

			path = path.SubstringBackwardTo("\\", false);

			while (path.EndsWith("\\")) path = path.Substring(0, path.Length - 1);

			//und jetzt wieder \ dranhängen
			if (!path.EndsWith("\\")) path += "\\";

			// The result always ends with exactly one backslash.
			return path;
		}


		#endregion
	}
}
