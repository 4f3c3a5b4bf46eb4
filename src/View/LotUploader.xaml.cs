namespace SiteLayoutVisualizer.View
{
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.ViewModel;
    using System;
    using System.Linq;
    using System.Text.Json.Nodes;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using SiteLayoutVisualizer.Logger;

    /// <summary>
    /// This window is responsible for getting required files from the user and then initiating the 
    /// OpenLayerCommand with the required files.
    /// </summary>
    public partial class LotUploader : Window
    {
        #region View Events
        /// <summary>
        /// This event is going to be attached to the OpenLayerCommand
        /// </summary>
        public Action<string, string> UploadEvent;
        #endregion
        /// <summary>
        /// This function opens the file explorer to a specified directory, if any, and the given
        /// function name is appended on top of the file name popup.
        /// </summary>
        /// <param name="functionName">Action name will be added to the file popup</param>
        /// <returns>Returns the file path of the selected file.Else returns empty.</returns>
        /// 

        private string FileUploader(string functionName)
        {
            // Returned unchanged only when the dialog's CheckFileExists setting is false.
            string path = "No File";
            

            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
         
                Multiselect = false,
                Filter = "(*.*)|*.*",
                Title = functionName,
                RestoreDirectory = true
            };

            openFileDialog.ShowDialog();
            // CheckFileExists is a dialog option, not a result of ShowDialog. When it is true,
            // FileName is returned even after a cancel, and it is empty in that case.
            if (openFileDialog.CheckFileExists)
            {
                path = openFileDialog.FileName;
            }

            return path;
        }
        private string FolderUploader()
        {
            FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.ShowDialog();
            // An empty SelectedPath means the dialog was cancelled. The empty string still goes
            // into the lot text box, but no folder is searched.
            if (folderDialog.SelectedPath == "")
                return "";
            else
            {
                String path = folderDialog.SelectedPath;
                // Changes the process working directory, so relative paths used later resolve
                // against the chosen lot folder.
                System.IO.Directory.SetCurrentDirectory(path);
                return path;
            }
        }
        /// <summary>
        /// This function opens the file explorer to the requested directory based on the name of the file.
        /// </summary>
        /// <param name="sender">By default it takes the button Id.</param>
        /// <param name="e">Object of event.They consist of arguments</param>
        private void VilayoutBrowseFile(object sender, RoutedEventArgs e)
        {
            vilayoutTextBox.Text = this.FileUploader("Vi Layout JSON File");
        }

        private void DataBrowseFile(object sender, RoutedEventArgs e)
        {
            dataTextBox.Text = this.FileUploader("Run Inspection JSON File");
            if (dataTextBox.Text != null)
            {
                setvilayout(dataTextBox.Text);
            }
        }

        private void LotBrowseFile(object sender, RoutedEventArgs e)
        {

            lotTextBox.Text = this.FolderUploader();

            if (lotTextBox.Text != "") FindFilePath(lotTextBox.Text);
        }

        /// <summary>
        /// It will explore Recipes inside Recipes Directory If find more than 1 file
        /// It will Create a Dailog Box.
        /// </summary>
        /// <param name="path"></param>
        private void FindFilePath(string path)
        {
            // The expected layout is <lot>\Recipes\<recipe>\*.json. Only the first directory
            // returned by GetDirectories is searched; the others are ignored.
            string RecipeDir = System.IO.Path.Combine(path, "Recipes");
            if (System.IO.Directory.Exists(RecipeDir))
            {
                string[] recipeArray = System.IO.Directory.GetDirectories(RecipeDir);
                if (recipeArray.Length > 0 && System.IO.Directory.Exists(recipeArray[0]))
                {
                    string[] runInspectionJson = System.IO.Directory.GetFiles(recipeArray[0], "*.json");
                    // More than one JSON file asks the user to choose, exactly one is taken
                    // directly, and none leaves the data text box unchanged.
                    if (runInspectionJson.Length > 1)
                    {
                        CustomDialogBox cdb = new CustomDialogBox(runInspectionJson);

                        var result = cdb.ShowDialog();
                        // ShowDialog returns bool?, and a null or false result keeps the previous
                        // text.
                        if (result == true)
                        {
                            this.dataTextBox.Text = cdb.SelectedTestJson;
                        }
                    }
                    else if (runInspectionJson.Length == 1)
                    {
                        this.dataTextBox.Text = runInspectionJson[0];
                    }
                }
            }

            if (dataTextBox.Text != null)
                this.setvilayout(dataTextBox.Text);
        }
        /// <summary>
        /// This function is called when clicked on the ok button.If the files specified are not proper then it
        /// throws an error message pop up to the user.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Events connected to it</param>
        private void Fileuploadstart(object sender, RoutedEventArgs e)
        {

            // Both paths are checked at OK time because the text boxes can also be edited by hand.
            if (System.IO.File.Exists(this.dataTextBox.Text) && System.IO.File.Exists(this.vilayoutTextBox.Text))
            {
                // The upload is attached to Closed, so it fires only after Close below has
                // finished. On a failed check the window stays open so the paths can be corrected.
                this.Closed += (x, y) => this.UploadEvent?.Invoke(this.dataTextBox.Text, this.vilayoutTextBox.Text);
            }
            else
            {
                System.Windows.MessageBox.Show("file doesn't exists");
                return;
            }

            this.Close();
        }

        /// <summary>
        /// Initiailzes the window
        /// </summary>
        public LotUploader()
        {
            this.InitializeComponent();
        } 
        /// <summary>
        /// Fills the Vi Layout box with the file that the run inspection file names under
        /// "ViLayout", looked up in ConstantNames.DefaultViLayoutPath, when that file exists.
        /// </summary>
        private void setvilayout(string FilePath)
        {
            if (!System.IO.File.Exists(FilePath)) return;
            try
            {
                var viLayout = JsonNode.Parse(System.IO.File.ReadAllText(FilePath))?["ViLayout"]?.GetValue<string>();
                if (viLayout == null) return;
                var viLayoutPath = System.IO.Path.Combine(ConstantNames.DefaultViLayoutPath, viLayout);
                if (System.IO.File.Exists(viLayoutPath)) this.vilayoutTextBox.Text = viLayoutPath;
            }
            catch (Exception exception)
            {
                SiteLayoutVisualizer.Logger.Logger.Log("LotUploader.setvilayout()", LogType.Error, exception.Message);
            }
        }
        /// <summary>
        /// This Function is called when user interacts with any screen to close the window.
        /// </summary>
        /// <param name="sender">Recieve the button id</param>
        /// <param name="e">Event connected to it</param>
        private void OnCloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}
