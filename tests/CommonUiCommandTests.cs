/*
 * Runs each tool command of a new CommonUiCommand in turn and checks the left-button tool it sets,
 * then checks that the two window commands set the program-wide sub-field window choice.
 */
using SiteLayoutVisualizer.Model;
using SiteLayoutVisualizer.ViewModel;
using Xunit;

namespace SiteLayoutVisualizer.Tests
{
    public class CommonUiCommandTests
    {
        [Fact]
        public void ToolCommandsSetTheMouseToolAndTheSubFieldWindowMode()
        {
            var commands = new CommonUiCommand();

            commands.ScrollPanningCommand.Execute(null);
            Assert.Equal(ToolType.ScrollPanning, commands.MouseBasedSlectedToolType.MouseLeftButtomDown);
            commands.PropertiesCommand.Execute(null);
            Assert.Equal(ToolType.Properties, commands.MouseBasedSlectedToolType.MouseLeftButtomDown);
            commands.SubFieldGenCommand.Execute(null);
            Assert.Equal(ToolType.SubFieldGen, commands.MouseBasedSlectedToolType.MouseLeftButtomDown);

            // WindowSelectionTool.ToolType is a static property, so these checks change state
            // shared by the whole test process, not only this CommonUiCommand.
            commands.SameWindowOpenCommand.Execute(null);
            Assert.Equal(GlobalDataModel.WindowType.SameWindow, GlobalDataModel.WindowSelectionTool.ToolType);
            commands.AllFieldCommand.Execute(null);
            Assert.Equal(GlobalDataModel.WindowType.AllField, GlobalDataModel.WindowSelectionTool.ToolType);
        }
    }
}
