using System.Linq;
using System.Windows.Forms;
using AeroWizard;
using Quasavia.Wfp.MmcSnapIn.Settings;
using Quasavia.Wfp.Security;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class SnapInMonitorTests
    {
        [Fact]
        public void WizardKeepsThePageWhileCommitCancels()
        {
            CertificateGenerationWizard wizard = null;
            StepWizardControl steps = null;
            Ui.Run(() => wizard = new CertificateGenerationWizard(new CertProps(), true),
                () => { steps = wizard.Controls.OfType<StepWizardControl>().Single(); steps.NextButton.PerformClick(); },
                () => { Assert.Equal("wizardPage2", steps.SelectedPage.Name); steps.NextButton.PerformClick(); },
                () => Ui.Find<Form>(f => f.Text == "Error").Close(),
                () =>
                {
                    Assert.Equal("wizardPage2", steps.SelectedPage.Name);
                    foreach (var name in new[] { "_txtCountry", "_txtState", "_txtCity", "_txtOrg", "_txtDepartment" })
                        Ui.Get<TextBox>(wizard, name).Text = "X";
                    steps.NextButton.PerformClick();
                    Assert.Equal("wizardPage3", steps.SelectedPage.Name);
                });
        }
    }
}
