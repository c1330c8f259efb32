/*
 * Handles a click on the backup path: the middle button deletes the stored registry value and
 * resets the label, any other button opens a dialog and stores a non-empty choice.
 */
using System;
using System.Windows.Forms;
using Windows_Tool.Save;

namespace Windows_Tool
{
    public partial class Form1 : FormShadow
	{
		/// <summary>
		///  тиснення
		/// </summary>
		/// <param name="e"></param>
		private void BackupPathClick(MouseEventArgs e)
		{
			switch (e.Button)
			{
				//кнопка скидання
				case MouseButtons.Middle:
					RegValue.GetInstance.BasicKey.DeleteValue("PathBackup", false);
					labelPath.Text = Lang.GetInstance.SelectPathSave;
					break;
				default:
					var path = GlobalPaths.GetInstance.Dialog(Lang.GetInstance.Translate("DialogSave"));
					if (!String.IsNullOrEmpty(path))
					{
						RegValue.GetInstance.PathBackup = path;
						labelPath.Text = path;
					}
					break;
			}

			// Rechecked after either branch, so the delete button shows only while the saves
			// folder exists.
			buttonDeleteSaves.Visible = System.IO.Directory.Exists(Windows_Tool.Save.Saves.GetInstance.GetPath());
		}
	}
}
