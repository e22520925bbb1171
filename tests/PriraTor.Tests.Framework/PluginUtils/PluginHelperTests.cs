/*
 * Checks the parameter lookup in both its extension and static forms, against two parameters built
 * through Helper: one with a value set, and one whose value is set to null although it has a
 * default.
 */
namespace PriraTor.Tests.Framework.PluginUtils
{
    using PriraTor.Interfaces;
    using PriraTor.PluginUtils.Common;
    using Xunit;

    public class PluginHelperTests
    {
        /// <summary>
        /// Rebuilt on each call: AddParameter grows the array through its ref argument, starting
        /// from null.
        /// </summary>
        private static UserConfigurableParameter[] Parameters()
        {
            var helper = new Helper();
            UserConfigurableParameter[] parameters = null;
            var folder = helper.CreateParameter("OutputFolder", "Folder Path", ParameterType.FOLDER, "/default", "", false);
            folder.Value = "/out";
            helper.AddParameter(ref parameters, ref folder);
            var header = helper.CreateParameter("CreateHeader", "Create Header Row", ParameterType.KEY_VALUE_LIST, "CheckBox:UnChecked", "", false);
            header.Value = null;
            helper.AddParameter(ref parameters, ref header);
            return parameters;
        }

        [Fact]
        public void GetParameterValueGivesTheValueOfTheParameterWithThatId()
        {
            // As CsvCreator (015) calls it, and as Authority (011) calls it.
            Assert.Equal("/out", Parameters().GetParameterValue("OutputFolder"));
            Assert.Equal("/out", PluginHelper.GetParameterValue(Parameters(), "OutputFolder"));
        }

        [Fact]
        public void GetParameterValueGivesAnEmptyStringForWhatIsNotThere()
        {
            // A null value: the default value is not put in its place.
            Assert.Equal("", Parameters().GetParameterValue("CreateHeader"));
            // IDs match exactly.
            Assert.Equal("", Parameters().GetParameterValue("outputfolder"));
            Assert.Equal("", Parameters().GetParameterValue("Missing"));
            // A null array also gives an empty string rather than throwing.
            Assert.Equal("", ((UserConfigurableParameter[])null).GetParameterValue("OutputFolder"));
        }
    }
}
