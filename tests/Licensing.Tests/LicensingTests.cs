/*
 * Drives the activation wizard and the license service against the licensing runtime, which
 * accepts no key, license data or feature. The constructor initializes the activation services,
 * then shows a fresh wizard for each test. The tests reach the wizard's controls by name and click
 * its buttons, then check which page is current and whether Next is enabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.PickMaster.LicenseManagementServices;
using DRAVEVIO.PickMaster.LicenseManagementServices.Wizards;
using DRAVEVIO.PickMaster.LicenseService;
using LicenseManagementApp;
using Xunit;

public class LicensingTests : IDisposable
{
	private const string WellFormedKey = "23457-89ABC-DEFHJ-KLMNP-RSTUV";
	private readonly ActivationWizard wizard;
	private readonly AdvancedWizard steps;

	public LicensingTests()
	{
		ActivationServices.Initialize("PERMUTATION_ID", "PickMaster", "3.40", "http://localhost/activation");
		wizard = new ActivationWizard();
		wizard.Show();
		steps = Find<AdvancedWizard>("advancedWizard");
	}

	public void Dispose()
	{
		wizard.Dispose();
	}

	/// <summary>
	/// Searches all nested controls and takes the first match, so a name that is not found throws
	/// instead of returning null.
	/// </summary>
	private T Find<T>(string name) where T : Control
	{
		return (T)wizard.Controls.Find(name, true)[0];
	}

	private void Next()
	{
		Find<Button>("buttonNext").PerformClick();
	}

	[Fact]
	public void KeyPageTakesOnlyWholeKeysOfValidCharacters()
	{
		Next();
		TextBox key = Find<TextBox>("textBoxActivationKey");

		// None of these characters is kept, so the box ends up empty.
		key.Text = "0OIQG16";
		Assert.Equal("", key.Text);
		// A partial key leaves Next disabled, and clicking it keeps the wizard on the key page.
		key.Text = "23457-89ABC";
		Assert.False(steps.NextButtonEnabled);
		Next();
		Assert.Equal("pageEnterKey", steps.CurrentPage.Name);
	}

	[Fact]
	public void WellFormedKeyIsRefusedAndOnlineActivationFails()
	{
		// The wizard's background work may post its results back to this context. The loop below
		// pumps those messages with DoEvents for up to ten seconds.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		Next();
		// Only the allowed characters are kept, cut to the key's length and grouped with dashes,
		// as the next assertion expects.
		Find<TextBox>("textBoxActivationKey").Text = "2345789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		Assert.Equal(WellFormedKey, Find<TextBox>("textBoxActivationKey").Text);
		Assert.False(steps.NextButtonEnabled);

		// The activating page, as Next would show it for a key that the services accepted.
		steps.GoToPage(steps.WizardPages[2]);
		Stopwatch wait = Stopwatch.StartNew();
		while (steps.CurrentPage.Name != "pageActivateFailed" && wait.Elapsed.TotalSeconds < 10)
			Application.DoEvents();

		Assert.Equal("pageActivateFailed", steps.CurrentPage.Name);
		Assert.Contains("refused", Find<TextBox>("textBoxActivationErrorInfo").Text);
		Find<Button>("buttonBack").PerformClick();
		Assert.Equal("pageEnterKey", steps.CurrentPage.Name);
	}

	[Fact]
	public void RequestPageWritesTheRequestFile()
	{
		Find<RadioButton>("radioButtonRequest").Checked = true;
		Next();
		Find<TextBox>("textBoxActivationKey").Text = WellFormedKey;
		steps.GoToPage(steps.WizardPages[2]);
		Assert.Equal("pageCreateRequest", steps.CurrentPage.Name);
		Assert.False(steps.NextButtonEnabled);

		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".licreqx");
		// Clicking the save button opens a modal dialog and blocks until it closes. This timer
		// runs inside that dialog's message loop, fills in the path and accepts the dialog. It
		// stops itself first so that it answers only once.
		var answer = new System.Windows.Forms.Timer { Interval = 200 };
		answer.Tick += delegate
		{
			foreach (Form dialog in Application.OpenForms)
			{
				if (dialog != wizard)
				{
					answer.Stop();
					dialog.ActiveControl.Text = path;
					dialog.AcceptButton.PerformClick();
					break;
				}
			}
		};
		answer.Start();
		Find<Button>("buttonSaveRequest").PerformClick();

		Assert.True(File.Exists(path));
		Assert.True(steps.NextButtonEnabled);
		File.Delete(path);
	}

	[Fact]
	public void InstallingALicenseFileFailsAndSaysSo()
	{
		// The file exists but does not hold license data, so opening it is refused.
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "not a license");
		Find<RadioButton>("radioButtonInstall").Checked = true;
		Next();
		Assert.False(steps.NextButtonEnabled);
		Find<TextBox>("textBoxLicFile").Text = path;
		Next();

		Assert.Equal("pageActivateFailed", steps.CurrentPage.Name);
		Assert.Contains("not accepted", Find<TextBox>("textBoxActivationErrorInfo").Text);
		File.Delete(path);
	}

	[Fact]
	public void InstallAndUninstallRunTheirStepsAndLogFailures()
	{
		string exe = typeof(LicenseInstaller).Assembly.Location;
		string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
			@"DRAVEVIO Industrial IT\Robotics IT\PickMaster\ErrorLogs", "LicenseManagementApplication.pmlog");
		// Only the log text written after this offset is checked, so earlier runs do not count.
		long start = File.Exists(log) ? new FileInfo(log).Length : 0;

		foreach (string step in new[] { "Install", "Uninstall" })
		{
			var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + step)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				WorkingDirectory = Path.GetTempPath(),
			};
			using (Process p = Process.Start(info))
			{
				// Reading all output before waiting keeps a full output pipe from blocking the
				// child process.
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				// Both steps are expected to fail with exit code 255, and each one logs its
				// failure.
				Assert.Equal(255, p.ExitCode);
			}
		}

		string text = File.ReadAllText(log).Substring((int)start);
		Assert.Contains("Program.ConfigureSLP", text);
		Assert.Contains("Program.Uninstall", text);
	}

	[Fact]
	public void LicenseServiceReportsNoLicense()
	{
		var service = new LicenseService();
		Assert.True(service.Initialize("PERMUTATION_ID", "PickMaster", "3.40", "http://localhost/activation"));
		Assert.False(service.AcquireLicense("PickMaster", "3.40"));
		Assert.Equal(-1, service.AcquireFeature("Execute"));
		Assert.Equal("", service.GetExpirationDate());
	}
}
