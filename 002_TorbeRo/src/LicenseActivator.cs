/*
 * Parses the activation command line and routes it to one path: help text, a trial or free-edition
 * request, registration-key activation (online or with an offline serial), or printing an
 * encrypted request for offline use. Run checks the trial/free flags first, then the regkey/email
 * pair, and sends every trial or free case to CheckSubscriptionThroughOnlineService, which picks
 * its own mode from the flags it receives. State is shared through the LicenseData.Instance
 * singleton, which the trial path and RegisterTrialCode save. Problems are reported through
 * ShowMessage.
 */
using System;
using System.Text.RegularExpressions;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs.Activation;

/// <summary>
/// Contains operations to activate paid or free mode
/// </summary>
public class LicenseActivator
{
  /// <summary>
  /// The message is used as a composite format string filled from args, so literal braces in it
  /// must be doubled. The log tag is prefixed, and the same text goes to the warning log and the
  /// console.
  /// </summary>
  private static void ShowMessage(string message, params string[] args)
  {
    var extendedMessage = Resources.LogShortTag + string.Format(message, args);
    ErrorLogger.Warn(extendedMessage);
    System.Console.WriteLine(extendedMessage);
  }

  /// <summary>
  /// Activate or update subscription using licensee email and license key
  /// </summary>
  /// <param name="args">Command line arguments</param>
  public static void Run(string[] args)
  {
    // All options are registered first, and the raw args are handed over only at the end of setup.
    // IsDefined and Value are read only after that.
    var helpText = new CommandLineParser
    {
      Heading = Resources.ActivationOperationsDescription,
    };

    var email = new CommandOption("em", Resources.EmailAddressToActivateLicense);
    email.Aliases.Add("email");
    helpText.AddOptions(email);

    var regKey = new CommandOption("r", Resources.RegistrationKeyNeededToActivateLicense);
    regKey.Aliases.Add("regkey");
    helpText.AddOptions(regKey);

    var trial = new CommandOption(Resources.TrialOptionName, Resources.RequestTrialLicense);
    trial.Aliases.Add(Resources.TrialOptionAlias);
    helpText.AddOptions(trial);

    var token = new CommandOption("t", Resources.TokenToActivateLicense);
    helpText.AddOptions(token);

    var continueWithFree = new CommandOption("f", Resources.ActivateBySelectingFreeEdition);
    continueWithFree.Aliases.Add("free");
    helpText.AddOptions(continueWithFree);

    var encrypt = new CommandOption("e", Resources.EncryptKeyForOfflineActivation, true);
    encrypt.Aliases.Add("encrypt");
    helpText.AddOptions(encrypt);

    var serial = new CommandOption("s", Resources.SerialNumberForOfflineActivationDurigCreatingKey);
    serial.Aliases.Add("serial");
    helpText.AddOptions(serial);

    var helpOption = new CommandOption("h", Resources.HelpRequest);
    helpOption.Aliases.Add("help");
    helpOption.Aliases.Add("?");
    helpOption.Aliases.Add(Resources.HelpAlias);
    helpOption.Aliases.Add(Resources.HelpLongAlias);
    helpText.AddOptions(helpOption);

    helpText.AddOptions(args);

    // With no arguments, or with any help alias, only the help text is printed and no licensing
    // call is made.
    if (helpOption.IsDefined || args.Length == 0)
    {
      System.Console.Write(helpText.GetHelpText());
      return;
    }

    // This branch is checked before the regkey/email one, so a command that names trial or free
    // together with a registration key never reaches the key activation below.
    if (trial.IsDefined || continueWithFree.IsDefined)
    {
      if (LicenseManager2<ProductLicense>.IsActivated)
      {
        ShowMessage(Resources.ProductAlreadyActivated);
        return;
      }

      if (serial.IsDefined)
      {
        // Email and token are sent empty and encryption is off. The true serial flag makes the
        // callee activate with the given serial.
        CheckSubscriptionThroughOnlineService(string.Empty, string.Empty, serial.Value, false, serial.IsDefined, continueWithFree.IsDefined);
        return;
      }

      if (!email.IsDefined && !token.IsDefined)
      {
        ShowMessage(Resources.EmailOrTokenIsNotSpecified);
        return;
      }

      if (token.IsDefined)
      {
        // Characters matched by the cleanup pattern are stripped before the token is sent. The
        // token travels in the regKey parameter and ends up as the request's Token.
        var cleanToken = Regex.Replace(token.Value, Resources.TokenCleanupPattern, string.Empty);
        CheckSubscriptionThroughOnlineService(string.Empty, cleanToken, serial.Value, encrypt.IsDefined, serial.IsDefined, continueWithFree.IsDefined);
        return;
      }

      if (email.IsDefined && !ConfigContentProcessor.ValidateEmail(email.Value))
      {
        ShowMessage(Resources.EmailIsNotValid);
        return;
      }

      // The email and the free choice are saved before the online call, so they persist whatever
      // its outcome.
      LicenseData.Instance.UserEmail = email.Value;
      LicenseData.Instance.ContinueWithFree = continueWithFree.IsDefined;
      LicenseData.Instance.Save();
      CheckSubscriptionThroughOnlineService(LicenseData.Instance.UserEmail, string.Empty, serial.Value, encrypt.IsDefined, serial.IsDefined, continueWithFree.IsDefined);
      return;
    }

    if (regKey.IsDefined || email.IsDefined)
    {
      if (LicenseManager2<ProductLicense>.IsActivated)
      {
        ShowMessage(Resources.ProductAlreadyActivated);
        return;
      }

      if (!regKey.IsDefined)
      {
        ShowMessage(Resources.RegKeyIsNotSpecified);
        return;
      }

      if (!email.IsDefined)
      {
        ShowMessage(Resources.EmailIsNotSpecified);
        return;
      }

      if (!LicenseManager2<ProductLicense>.CanActivate())
      {
        ShowMessage(Resources.ActivationIsNotAllowed);
        return;
      }

      // Unlike the trial branch, no Save follows these assignments here.
      LicenseData.Instance.UserEmail = email.Value;
      LicenseData.Instance.ActivateKey = regKey.Value;

      // Encrypt mode prints the encrypted request after a marker line and returns without
      // activating. The cast requires the activation service to be an ActivationClient and throws
      // InvalidCastException otherwise.
      if (encrypt.IsDefined)
      {
        System.Console.WriteLine(Resources.EncryptKey);
        var service = LicenseManager2<ProductLicense>.ActivationService;
        var key = new ActivationRequest2
        {
          Email = email.Value,
          RegKey = regKey.Value,
        };
        var enc = ((ActivationClient)service).Encrypt(key);
        System.Console.WriteLine(Resources.EncryptedKeyOutputMarker);
        System.Console.WriteLine(enc);
        return;
      }

      string error;
      // A serial switches to activation with that serial. On failure only the service host name is
      // shown, not the error text.
      if (serial.IsDefined)
      {
        System.Console.WriteLine(Resources.ActivateWithEncryptedKey);
        if (string.IsNullOrEmpty(serial.Value))
        {
          ShowMessage(Resources.ActivateWithEncryptedKeyCalledWithEmptySerail, serial.Name);
          return;
        }

        if (LicenseManager2<ProductLicense>.ActivationService.Activate(email.Value, regKey.Value, serial.Value, out error))
        {
          System.Console.WriteLine(Resources.ActivationOperationSucceeded);
          return;
        }

        ShowMessage(Resources.FailedToActivateThroughOnlineServiceFormatMessage, ((ActivationClient)LicenseManager2<ProductLicense>.ActivationService).HostName);
        return;
      }

      System.Console.WriteLine(Resources.ActivateThroughOnlineService);
      string serialNumber;
      // Online activation. When it fails, whatever text came back in serialNumber is what
      // ShowMessage prints.
      if (LicenseManager2<ProductLicense>.Activate(email.Value, regKey.Value, out serialNumber))
      {
        System.Console.WriteLine(Resources.ActivationOperationSucceeded);
        return;
      }

      ShowMessage(serialNumber);
      return;
    }

    // Getting here means neither trial/free nor regkey/email was given. Encrypt or serial alone is
    // rejected, and any other argument set ends without output.
    if (encrypt.IsDefined || serial.IsDefined)
    {
      ShowMessage(Resources.ExplorerConsoleIllegalArgumentsCombinationsFormatMessage);
    }
  }

  /// <summary>
  /// Picks one mode in fixed order. Preview prints an encrypted request. Otherwise help, which Run
  /// sets when a serial was given, activates with that serial. Otherwise free sends a free-edition
  /// request. Only when none of these hold is a trial requested. The regKey parameter carries the
  /// token from Run.
  /// </summary>
  private static void CheckSubscriptionThroughOnlineService(string email, string regKey, string serial, bool preview, bool help, bool free)
  {
    if (preview)
    {
      System.Console.WriteLine(Resources.EncryptKey);
      var service = LicenseManager2<ProductLicense>.ActivationService;
      var encrypted = ((ActivationClient)service).Encrypt(new ActivationRequest2
      {
        Email = email,
        Token = regKey,
        ContinueWithFree = free
      });

      System.Console.WriteLine(Resources.PreviewEncryptedKeyOutputMarker, ((ActivationClient)LicenseManager2<ProductLicense>.ActivationService).HostName);
      System.Console.WriteLine(encrypted);
      return;
    }

    string error;
    if (help)
    {
      System.Console.WriteLine(Resources.ActivateWithEncryptedKey);
      if (string.IsNullOrEmpty(serial))
      {
        ShowMessage(Resources.ActivateWithEncryptedKeyCalledWithEmptySerail, serial);
        return;
      }

      if (LicenseManager2<ProductLicense>.ActivationService.Activate(email, string.Empty, serial, out error))
      {
        System.Console.WriteLine(Resources.ProductActivatedSuccesfuly);
        return;
      }

      // An empty error falls back to a message naming the service host; a non-empty one is shown
      // as is.
      if (string.IsNullOrEmpty(error))
      {
        ShowMessage(Resources.FailedToActivateThroughOnlineServiceFormatMessage, ((ActivationClient)LicenseManager2<ProductLicense>.ActivationService).HostName);
        return;
      }

      ShowMessage(error);
      return;
    }

    System.Console.WriteLine(Resources.strRequestingTrial);
    if (free)
    {
      var submitRequest = new ActivationRequest
      {
        Email = email,
        Key = regKey,
        ProductCode = ((ActivationClient)LicenseManager2<ProductLicense>.ActivationService).ProductCode(),
        ContinueWithFree = true,
        Plan = SelectActivation.ShowThanksForActivation,
      };

      // Both outcomes print submitRequest.Key, whatever the call left in it: on success straight
      // to the console, on failure through ShowMessage.
      if (LicenseManager2<ProductLicense>.ActivationService.Activate(submitRequest))
      {
        System.Console.WriteLine(submitRequest.Key);
        return;
      }

      ShowMessage(submitRequest.Key);
      return;
    }

    DateTime? expirationDate;
    // The out error string is printed on success as well as on failure, so it is the result text
    // in both cases.
    if (LicenseManager2<ProductLicense>.ActivationService.Activate(email, string.Empty, true, out error, out expirationDate, regKey))
    {
      System.Console.WriteLine(error);
      return;
    }

    ShowMessage(error);
  }

  /// <summary>
  /// Stores a trial activation code from -t. With no arguments only help is printed; otherwise
  /// LicenseData is saved even when -t is absent.
  /// </summary>
  public static void RegisterTrialCode(string[] args)
  {
    var helpText = new CommandLineParser();

    var token = new CommandOption("t", Resources.TokenToGetLicenseInformation);
    token.IsRequired = false;
    helpText.AddOptions(token);

    helpText.AddOptions(args);

    if (args.Length == 0)
    {
      System.Console.Write(helpText.GetHelpText());
      return;
    }

    if (token.IsDefined)
    {
      LicenseData.Instance.TrialActivationCode = token.Value;
    }

    LicenseData.Instance.Save();
  }
}
