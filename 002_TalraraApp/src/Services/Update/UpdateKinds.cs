namespace Talrara.App.Services.Update;

/// <summary>The key update packages are verified against.</summary>
public static class UpdateKey
{
  /// <summary>
  /// Update packages are checked against this fixed public key. Replacing it means packages signed
  /// with the old private key will fail verification.
  /// </summary>
  public const string PublicKeyBase64 = "x7kHA9b0DJsj5Los726yPXKOS2QfejXS3dFdlvJBx3g=";
}

/// <summary>What an update check found.</summary>
public enum UpdateKind { Invalid, None, Available, Required }

/// <summary>Where the updater stands.</summary>
public enum UpdateStatus { Idle, Checking, UpToDate, Downloading, Ready, Failed, VerifyFailed }

/// <summary>How starting an install ended.</summary>
public enum InstallResult { Started, Editing, NotReady, VerifyFailed, Failed }
