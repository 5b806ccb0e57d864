/*
 * Lets the user pick a file or a folder under a start folder and previews the selected file. Init
 * sets the texts, the filter list and the start path, builds the tree, and then selects the folder
 * of the last used file. Each tree node keeps its real folder path in Tag; ShowSubfoldersForNode
 * adds its subfolders and folder shortcuts as child nodes, then lists the matching files. LV.Tag
 * remembers whose files are shown, which SelectedFile and ShowSelectedFile use when no node is
 * selected. Handlers reset imageList1 to the single "folder" image before a listing, so folder
 * nodes keep image index 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace ObdeVik
{
	/// <summary>Universal file selector that shows single files and whole directories. By setting "doOpenFolder" true, the
	/// form shows folders... otherwise lists files. There is a preview which allows basic text or html files to be opened,
	/// and a selected file can be opened with its standard program.</summary>
	public partial class FOpen : Form
	{
		#region VARIABLE
		#region Private Variables
		/// <summary>
		/// Set once in Init; decides whether EnDisableButton checks SelectedFolder or SelectedFile.
		/// </summary>
		private bool isOpenFolder;

		/// <summary>
		/// Extensions without dot, handed to ExtWebBrowser.SecureNavigate for the preview; filled
		/// in Init and cleared on closing.
		/// </summary>
		private List<string> lSupportedExt;
		#endregion
		#endregion

		#region PROPERTIES

		#region Public Properties
		/// <summary>
		/// Reading this has a side effect: it also stores the built path in
		/// FileIO.FILEPATH_LASTFILE, or "" when no list item is selected.
		/// </summary>
		public string SelectedFile
		{
			get
			{
				// Folder of the selected node, else of the node in LV.Tag, plus the selected file
				// name.
				if (TV.SelectedNode != null && LV.SelectedItems.Count > 0)
					FileIO.FILEPATH_LASTFILE = GetFilePathOfSelectedNode(TV.SelectedNode) + "\\" + LV.SelectedItems[0].Text;
				else if (LV.Tag != null && LV.SelectedItems.Count > 0)
					FileIO.FILEPATH_LASTFILE = GetFilePathOfSelectedNode(LV.Tag as TreeNode) + "\\" + LV.SelectedItems[0].Text;
				else
					FileIO.FILEPATH_LASTFILE = "";
				return FileIO.FILEPATH_LASTFILE;
			}
		}
		public string SelectedFolder
		{
			get
			{
				// With no node selected, the typed start path counts as the folder.
				if (TV.SelectedNode != null)
					return GetFilePathOfSelectedNode(TV.SelectedNode);
				return TB_VorlagenPath.Text;
			}
		}
		#endregion
		#endregion

		#region EVENTS

		#region INITIALISATION METHODS
		/// <summary>
		/// Shows all files in a diretory.
		/// </summary>
		/// <param name="doOpenFolder"></param>
		/// <param name="loadedFile"></param>
		public FOpen(bool doOpenFolder, string loadedFile = "")
		{
			InitializeComponent();
			// "*.*" is the only filter choice.
			Init(doOpenFolder, new List<string> { "*.*" }, loadedFile);
		}

		public FOpen(bool doOpenFolder, string extension, string loadedFile = "", bool DE=true)
		{
			InitializeComponent();

			// The given extension comes first, so SelectFirst makes it the active filter, with
			// "*.*" as second choice; DE picks German texts.
			Init(doOpenFolder, new List<string> { extension, "*.*" }, loadedFile, DE);
		}
		public FOpen(bool doOpenFolder, List<string> lOfExtensions, string loadedFile = "")
		{
			InitializeComponent();

			// The caller's list sets the filter choices; texts stay German.
			Init(doOpenFolder, lOfExtensions, loadedFile);
		}
		private void Init(bool doOpenFolder, List<string> lOfExtensions, string loadedFile, bool DE = true)
		{
			isOpenFolder = doOpenFolder;

			string openFolder = DE ? "Verzeichnis Öffnen" : "Open folder";
			string openFile = DE ? "Datei Öffnen" : "Open file";
			string withPreview = DE ? " mit Vorschau" : " with preview";
			ERROR_FileTooBig = DE ? "Datei ist zu gross für Vorschau!\nTrotzdem Vorschau generieren?" : "File is too large for preview!\nGenerate the preview anyway?";

			// Example: doOpenFolder false and DE true give the button "&Datei Öffnen" (Alt+D) and
			// the title "Datei Öffnen mit Vorschau".
			this.Text = (doOpenFolder ? openFolder : openFile);
			B_OpenFile.Text = "&" + this.Text;
			this.Text += withPreview;
			B_Cancel.Text = DE ? "&Abbrechen" : "&Cancel";


			L_Pfad.Text = DE ? "Start-Verzeichnis" : "Start-Folder";

			MenuOpenFolderPath.Text = DE ? "Dateipfad öffnen" : "Open folder";
			MenuAutoOpen.Text = DE ? "Datei mit Standardprogram öffnen" : "Open file with standard program";
			MenuMakeStartPath.Text = DE ? "Als Start-Verzeichnis festlegen" : "Set as start folder";
			toolTip1.SetToolTip(B_SelectPath, DE ? "Start-Verzeichnis auswählen" : "Choose start folder");
			toolTip1.SetToolTip(B_FolderUp, DE ? "Ins übergeordnete Verzeichnis wechseln" : "Change to the parent directory");
			toolTip1.SetToolTip(B_Refresh, DE ? "Start-Verzeichnis aktualisieren" : "Refresh start folder");

			// First image, so it has index 0, which TV.ImageIndex and AddPathNode rely on.
			imageList1.Images.Add("folder", Properties.Resources.folder);
			// The first filter entry becomes CB_Filter.Text, the pattern ShowFilesFromFolder uses.
			ExtComboBox.AddItemsFromList(CB_Filter, lOfExtensions);
			ExtComboBox.SelectFirst(CB_Filter);
			// A loaded file starts in its folder, so that PreselectLastUsedNode finds it there.
			TB_VorlagenPath.Text = FileIO.Exists(loadedFile) ? FileIO.ExtractDirPath(loadedFile) : loadedFile;

			// The root node must exist before PreselectLastUsedNode walks down from TV.Nodes[0].
			InitUnterordner();

			lSupportedExt = new List<string>();
			lSupportedExt.Add("chtml");
			lSupportedExt.Add("der");
			lSupportedExt.Add("dhtml");
			lSupportedExt.Add("htm~");
			lSupportedExt.Add("ssh");
			lSupportedExt.Add("url");
			lSupportedExt.Add("website");
			lSupportedExt.Add("xhtm");
			lSupportedExt.Add("asp");
			lSupportedExt.Add("aspx");
			lSupportedExt.Add("css");
			lSupportedExt.Add("htm");
			lSupportedExt.Add("html");
			lSupportedExt.Add("jar");
			lSupportedExt.Add("js");
			lSupportedExt.Add("json");
			lSupportedExt.Add("jsp");
			lSupportedExt.Add("mht");
			lSupportedExt.Add("pdf");
			lSupportedExt.Add("php");
			lSupportedExt.Add("svg");
			lSupportedExt.Add("xhtml");
			lSupportedExt.Add("xml");
			lSupportedExt.Add("xsd");
			lSupportedExt.Add("509");
			lSupportedExt.Add("ahtm");
			lSupportedExt.Add("ahtml");
			lSupportedExt.Add("art");
			lSupportedExt.Add("bpg");
			lSupportedExt.Add("cms");
			lSupportedExt.Add("cshtml");
			lSupportedExt.Add("html5");
			lSupportedExt.Add("htmls");
			lSupportedExt.Add("ihtml");
			lSupportedExt.Add("jhtml");
			lSupportedExt.Add("js");
			lSupportedExt.Add("jsc");
			lSupportedExt.Add("jsf");
			lSupportedExt.Add("mhtm");
			lSupportedExt.Add("mhtml");
			lSupportedExt.Add("mime");
			lSupportedExt.Add("pem");
			lSupportedExt.Add("php4");
			lSupportedExt.Add("php5");
			lSupportedExt.Add("phtm");
			lSupportedExt.Add("phtml");
			lSupportedExt.Add("pjpeg");
			lSupportedExt.Add("sht");
			lSupportedExt.Add("shtm");
			lSupportedExt.Add("shtml");
			lSupportedExt.Add("stml");
			lSupportedExt.Add("tstream");
			lSupportedExt.Add("uhtml");
			lSupportedExt.Add("url ");
			lSupportedExt.Add("vivo");
			lSupportedExt.Add("png");
			lSupportedExt.Add("jpg");
			lSupportedExt.Add("jpeg");
			lSupportedExt.Add("txt");
			lSupportedExt.Add("zip");
			lSupportedExt.Add("bmp");
			lSupportedExt.Add("gif");
			lSupportedExt.Add("ico");
			lSupportedExt.Add("tif");
			lSupportedExt.Add("tiff");

			// Setting TV.SelectedNode in there fires TV_AfterSelect, which lists that folder.
			PreselectLastUsedNode(loadedFile);

			TB_VorlagenPath.AllowDrop = true;
			TB_VorlagenPath.DragEnter += Path_DragEnter;
			TB_VorlagenPath.DragDrop += Path_DragDrop;
			ActiveControl = TB_VorlagenPath;
		}

		private void Path_DragEnter(object sender, DragEventArgs e)
		{
			ExtControl.DragEnterHelper(e);
		}

		private void Path_DragDrop(object sender, DragEventArgs e)
		{
			string filepath;
			// On a successful drop the tree is rebuilt from the text box, then any list item whose
			// text equals the returned value is selected.
			if (ExtTextBox.DragDropFilePath(TB_VorlagenPath, e, out filepath))
			{
				this.imageList1.Images.Clear();
				this.imageList1.Images.Add("folder", Properties.Resources.folder);
				InitUnterordner();
				foreach (ListViewItem li in LV.Items)
				{
					if (li.Text == filepath)
						li.Selected = true;
				}
			}
		}
		#endregion

		#region SELECTING
		private void TV_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Removes the highlight of the old node, so only the newly selected one is LightBlue.
			if (TV.SelectedNode != null)
				TV.SelectedNode.BackColor = System.Drawing.Color.White;
		}
		private void TV_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Image keys are extensions; a reset keeps "folder" at index 0 and lets the next
			// listing extract icons anew.
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add("folder", Properties.Resources.folder);
			ShowSubfoldersForNode(e.Node);
			e.Node.BackColor = System.Drawing.Color.LightBlue;
		}
		#endregion

		#region BUTTONS
		private void B_SelectVorlagenPath_Click(object sender, EventArgs e)
		{
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add("folder", Properties.Resources.folder);
			FileIO.ChooseDirectory(TB_VorlagenPath.Text, TB_VorlagenPath);
			
			InitUnterordner();
		}
		private void B_FolderUp_Click(object sender, EventArgs e)
		{
			// Moves the start path one level up; the tree is then rebuilt from it.
			TB_VorlagenPath.Text = FileIO.FOLDER_UP(TB_VorlagenPath.Text);
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add("folder", Properties.Resources.folder);
			InitUnterordner();
		}

		private void B_OpenFile_MouseEnter(object sender, EventArgs e)
		{
			// Recomputes the button state on hover, from the current selection.
			EnDisableButton();
		}
		private void B_Refresh_Click(object sender, EventArgs e)
		{
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add("folder", Properties.Resources.folder);
			InitUnterordner();
		}

		private void B_OpenFile_Click(object sender, EventArgs e)
		{
			// Keeps the start folder for later use; setting DialogResult closes the modal form
			// with OK.
			FileIO.DIR_START = TB_VorlagenPath.Text;
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region LISTVIEW
		private void LV_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when the selection is cleared; ShowSelectedFile reads
			// SelectedItems[0], so an empty selection must stop here.
			if (LV.SelectedItems == null || LV.SelectedItems.Count == 0)
				return;
			ShowSelectedFile(false);
			EnDisableButton();
		}
		private void LV_MouseDoubleClick(object sender, MouseEventArgs e)
		{			
			if (LV.SelectedItems == null || LV.SelectedItems.Count == 0)
				return;
			// Double-click acts like the open button, including storing DIR_START.
			B_OpenFile.PerformClick();
		}
		#endregion
		#endregion

		#region METHODS
		#region INITIALISATION
		private void InitUnterordner()
		{
			// Rebuilds from scratch with one root whose Tag is the typed path, so
			// GetFilePathOfSelectedNode returns it unchanged.
			TV.Nodes.Clear();
			LV.Items.Clear();
			WB_Testview.Navigate("");

			TV.Nodes.Add(TB_VorlagenPath.Text);
			TV.Nodes[0].Tag = TB_VorlagenPath.Text;
			ShowSubfoldersForNode(TV.Nodes[0]);
		}
		#endregion

		#region MANAGEMENT
		/// <summary>
		/// Selects the tree node of the folder that holds the last used file, if it lies below the start folder.
		/// </summary>
		private void PreselectLastUsedNode(string lastPath)
		{
			if (!string.IsNullOrEmpty(lastPath))
			{
				string path = FileIO.ExtractDirPath(lastPath);
				// Only an existing folder that starts (case-sensitive) with the start path is
				// searched for.
				if (path.StartsWith(TB_VorlagenPath.Text) && FileIO.ExistsDir(path))
				{
					try
					{
						// Example: start "C:\A", file "C:\A\B\C\f.txt": folder "C:\A\B\C" becomes
						// "\B\C", split into "", "B", "C"; the empty part is skipped, and each
						// missing child is loaded before descending.
						path = path.Replace(TB_VorlagenPath.Text, "");
						string[] ordnerRelativ = path.Split('\\');
						TreeNode currentTreeNode = TV.Nodes[0];
						if (ordnerRelativ != null && ordnerRelativ.Length > 0)
						{
							foreach (string s in ordnerRelativ)
							{
								if (!string.IsNullOrEmpty(s))
								{
									if (!currentTreeNode.Nodes.ContainsKey(s))
										ShowSubfoldersForNode(currentTreeNode);
									currentTreeNode = ExtensionTreeNode.FindNodeByName(currentTreeNode, s);
								}
							}
							if (currentTreeNode != null)
								TV.SelectedNode = currentTreeNode;
						}
					}
					catch { }
				}
			}
		}

		private string GetTargetPathFromLNKFile(string filepathLNK, bool onlyDirectories = true)
		{
			string lnkText = FileIO.ReadAsString(filepathLNK);
			// Reads the shortcut as text and takes what follows the marker "DATA", then follows
			// the next NUL, up to the NUL after it.
			string targetPath = lnkText.SubstringFrom("DATA", true).SubstringFrom("\0", true).SubstringTo("\0", true);
			if (onlyDirectories)
			{
				// In directory mode only a target that is an existing folder and not a file is
				// returned; "" makes AddPathNode skip the shortcut.
				if (!FileIO.Exists(targetPath) && FileIO.ExistsDir(targetPath))
					return targetPath;
				return "";
			}
			else return targetPath;
		}

		#endregion

		#region LISTVIEW & TREEVIEW
		private void ShowSubfoldersForNode(TreeNode node)
		{
			if (node == null)
				return;

			// Remembers the node whose files are listed, used when the tree has no selection, as
			// right after InitUnterordner.
			LV.Tag = node;
			WB_Testview.Navigate("");
			string folderPath = GetFilePathOfSelectedNode(node);
			// A null result adds no nodes but the files are still listed.
			string[] directories = FileIO.GetDirFolderList(folderPath, "*.*", false);
			if (directories != null)
			{
				foreach (string directory in directories)
					AddPathNode(node, directory);
			}

			// Shortcuts to folders appear as tree nodes next to real subfolders.
			string[] lnkfiles = FileIO.GetDirFileList(folderPath, "*.lnk", false);
			if (lnkfiles != null)
			{
				foreach (string lnkfile in lnkfiles)
					AddPathNode(node, lnkfile);
			}

			node.Expand();

			ShowFilesFromFolder(folderPath);
		}

		private void AddPathNode(TreeNode node, string fullpath)
		{
			string target = fullpath;
			// For a shortcut the node's path is its target, not the shortcut file.
			if (fullpath.EndsWith(".lnk"))
				target = GetTargetPathFromLNKFile(fullpath, true);

			if (!target.IsNullOrEmpty())
			{
				string foldername = FileIO.ExtractFileName(fullpath);
				// The name is the node key, so listing the same node again, e.g. after a filter
				// change, adds no duplicate children.
				if (!foldername.IsNullOrEmpty() && !node.Nodes.ContainsKey(foldername))
				{
					TreeNode directorynode = node.Nodes.Add(foldername, foldername, 0);
					// Tag holds the real path, so paths never depend on the node text.
					directorynode.Tag = target;
				}
			}
		}

		private void ShowFilesFromFolder(string folderPath)
		{
			this.LV.Items.Clear();
			// Uses whatever the combo box shows, typed or chosen.
			string[] files = FileIO.GetDirFileList(folderPath, CB_Filter.Text, false);
			if (files != null)
			{
				foreach (string f in files)
				{
					string file = f.Trim();
					string filename = FileIO.ExtractFileName(file);
					string extension = FileIO.ExtractExtension(file);
					
					// Icons are cached per extension; the first file of each extension supplies
					// the icon for all.
					if (!this.imageList1.Images.Keys.Contains(extension))
					{
						// A doubled backslash inside the path is collapsed before
						// Icon.ExtractAssociatedIcon. Paths starting with "\\" go to IconExtractor
						// instead.
						// The image list keeps a bitmap copy, so each extracted icon is disposed.
						if (file.Contains(@"\\") && !file.StartsWith(@"\\"))
							using (System.Drawing.Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(file.Replace(@"\\", @"\"))) this.imageList1.Images.Add(extension, icon.ToBitmap());
						else using (System.Drawing.Icon icon = ObdeVik.IconExtractor.ExtractAssociatedIcon(file)) this.imageList1.Images.Add(extension, icon.ToBitmap());
					}
					// Images are added in key order, so the key's position is its image index.
					ListViewItem li = new ListViewItem(filename, this.imageList1.Images.Keys.IndexOf(extension));
					this.LV.Items.Add(li);
				}
			}
			LV.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
		}
		#endregion

		#region METHODS
		private static string GetFilePathOfSelectedNode(TreeNode n)
		{
			if (n == null)
				return "";
			// Nodes built here all carry a Tag; the walk below serves only untagged nodes.
			if (n.Tag != null)
				return n.Tag.ToString();
			string path = "";
			do
			{
				// Example: root "C:\A" with untagged child "B" gives "\B", then "\C:\A\B", trimmed
				// to "C:\A\B".
				path = "\\" + n.Text + path;
				n = n.Parent;
			} while (n != null);

			if (path.StartsWith("\\"))
				path = path.Substring(1, path.Length - 1);
			while (path.EndsWith("\\"))
				path = path.Substring(0, path.Length - 1);
			return path;
		}

		private string ERROR_FileTooBig = "";
		#endregion

		#region PREVIEW
		private void ShowSelectedFile(bool autoOpen)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// Same fallback as SelectedFile: the selected node, else the node in LV.Tag.
			string filepath = GetFilePathOfSelectedNode(TV.SelectedNode ?? LV.Tag as TreeNode);
			string filename = LV.SelectedItems[0].Text;
			filepath = filepath + "\\" + filename;			
			System.IO.FileInfo file = new System.IO.FileInfo(filepath);
			long size = file.Length;
			// Above 10,000,000 bytes the user is asked; answering No blanks the preview and also
			// skips opening with the standard program.
			if (size > 10000000)//mehr als 10 MB
			{
				DialogResult res = MessageBox.Show(ERROR_FileTooBig, "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (res != System.Windows.Forms.DialogResult.Yes)
				{
					if (WB_Testview.DocumentStream != null)
						WB_Testview.DocumentStream.Close();
					WB_Testview.Navigate("");
					return;
				}
			}
			// Shell execute opens the file with its associated program.
			if (autoOpen)
				Process.Start(new ProcessStartInfo(filepath) { UseShellExecute = true });
			else
				ExtWebBrowser.SecureNavigate(WB_Testview, filepath, lSupportedExt);
		}

		#endregion
		#endregion

		#region WINDOW ACTIONS
		private void CB_Filter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With nothing selected, the root is reloaded with the new filter.
			ShowSubfoldersForNode(TV.SelectedNode ?? (TV.Nodes.IsNullOrEmpty() ? null : TV.Nodes[0]));
		}
		private void CB_Filter_KeyUp(object sender, KeyEventArgs e)
		{
			// With no node selected ShowSubfoldersForNode returns at once.
			if (e.KeyCode == Keys.Enter)
				ShowSubfoldersForNode(TV.SelectedNode);
		}

		private void MenuAutoOpen_Click(object sender, EventArgs e)
		{
			if (LV.SelectedItems == null || LV.SelectedItems.Count == 0)
				return;
			ShowSelectedFile(true);
		}
		private void MenuOpenFolderPath_Click(object sender, EventArgs e)
		{
			if (TV.SelectedNode != null && TV.SelectedNode.Tag != null)
				FileIO.OpenDir(TV.SelectedNode.Tag.ToString());
		}
		private void MenuMakeStartPath_Click(object sender, EventArgs e)
		{
			if (TV.SelectedNode != null && TV.SelectedNode.Tag != null)
			{
				// The node's folder becomes the new root and the tree is rebuilt from it.
				TB_VorlagenPath.Text = TV.SelectedNode.Tag.ToString();
				B_Refresh_Click(null, null);
			}
		}


		private void TB_VorlagenPath_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				B_Refresh_Click(null, null);
		}
		private void FOpen_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Escape even when a child control has focus.
			if (e.KeyCode == Keys.Escape)
				Close();
		}
		#endregion

		#region HILFSMETHODEN
		/// <summary>
		/// Enabled or disabled the "Open file"-Button.
		/// </summary>
		private void EnDisableButton()
		{
			// In folder mode a selected node or a non-empty start path is enough.
			if (isOpenFolder)
				B_OpenFile.Enabled = !SelectedFolder.IsNullOrEmpty();
			else
				B_OpenFile.Enabled = !SelectedFile.IsNullOrEmpty();
		}
		#endregion

		#region FORM
		private void FOpen_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the extension list and the browser while the form closes.
			lSupportedExt.Clear();
			WB_Testview.ClearChildControls();
			WB_Testview.Dispose();
		}

		#endregion
	}
}
