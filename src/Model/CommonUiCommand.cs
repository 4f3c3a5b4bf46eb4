/*
 * Toolbar commands that pick the current tool. The mouse-left-button tool is kept per instance in
 * MouseBasedSlectedToolType, while the window target for showing sub-fields is written to the
 * static GlobalDataModel.WindowSelectionTool. Every getter builds a new RelayCommand with no
 * predicate, so the command can always run and its parameter is ignored. GuiModel derives from
 * this class and sets the initial mouse tool.
 */
using SiteLayoutVisualizer.Controllers;
using SiteLayoutVisualizer.ViewModel;
using System.Windows.Input;
using static SiteLayoutVisualizer.ViewModel.GlobalDataModel;
using MouseBasedSlectedTool = SiteLayoutVisualizer.ViewModel.GlobalDataModel.MouseBasedSlectedTool;
using WindowType = SiteLayoutVisualizer.ViewModel.GlobalDataModel.WindowType;

namespace SiteLayoutVisualizer.Model
{
    public class CommonUiCommand
    {
        /// <summary>
        /// Created in the constructor, so the tool commands can write to it at once; GuiModel's
        /// constructor then picks RubberBandSelection.
        /// </summary>
        public MouseBasedSlectedTool MouseBasedSlectedToolType { get; set; }

        #region Tools

        public CommonUiCommand()
        {
            MouseBasedSlectedToolType = new MouseBasedSlectedTool();
        }

        public ICommand NoneCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    // Changes the left-button tool of this instance only.
                    MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.None;
                });
            }
        }

        public ICommand NewWindowOpenCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    // WindowSelectionTool is a static member brought in by the static using of
                    // GlobalDataModel, so this choice is shared by every CommonUiCommand instance,
                    // unlike the per-instance mouse tool.
                    WindowSelectionTool.ToolType = WindowType.NewWindow;
                });
            }
        }

        public ICommand SameWindowOpenCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    // Like NewWindowOpenCommand this changes the shared choice;
                    // GuiModel.ShowSubFields reads it on a double-click, and SameWindow plots that
                    // field's sub-fields into the SubField layer.
                    WindowSelectionTool.ToolType = WindowType.SameWindow;
                });
            }
        }

        public ICommand AllFieldCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    // AllField makes ShowSubFields plot the sub-fields of every field in the Field
                    // layer.
                    WindowSelectionTool.ToolType = WindowType.AllField;
                });
            }
        }

        public ICommand ScrollPanningCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.ScrollPanning;
                });
            }
        }

        public ICommand PropertiesCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.Properties;
                });
            }
        }

        public ICommand SubFieldGenCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) =>
                {
                    MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.SubFieldGen;
                });
            }
        }

        public ICommand RubberBandSelectionCommand
        {
            get
            {
                return new RelayCommand<object>((object noparameter) => { MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.RubberBandSelection; });
            }
        }

        #endregion
    }

}
