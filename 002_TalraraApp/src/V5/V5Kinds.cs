namespace Talrara.App.V5;

/// <summary>What the add menu creates.</summary>
public enum AddKind { Line, Sheet, Journal, Photo, Voice, Boq, Variation, Price, Ipc, Payment, Reversal, Invite, Project }

/// <summary>Where an organisation archive stands.</summary>
public enum ArchivePhase { None, Running, Ready, Failed, Expired }

/// <summary>The banners the shell can show.</summary>
public enum BannerId { Maintenance, Announcement, Mfa, Trial, Renewal, SupportAccess }

/// <summary>The tone of a cost import's verdict.</summary>
public enum CostImportTone { Clean, Warn, Blocked, Imported }

/// <summary>What a decision card does when acted on.</summary>
public enum DecisionAction { SheetStep, SheetReturn, Certify, OpenPayments, OpenBoq, RetryExport, Download, Resolve, DecideVariation }

/// <summary>Which design the shell draws.</summary>
public enum DesignMode { V5, Classic, V6 }

/// <summary>The places the navigation leads to.</summary>
public enum Dest { Today, Inbox, Projects, Overview, Measure, Journal, Boq, Wbs, Variations, Rates, Prices, Mix, Ipc, Payments, Closeout, Reports, Settings, Members, Sync, Cost }

/// <summary>What the header shows for the project.</summary>
public enum HeaderState { Named, Loading, Pick }

/// <summary>The sections of the inbox.</summary>
public enum InboxSection { Decide, Returned, System }

/// <summary>The tone of a notice.</summary>
public enum NoticeTone { Info, Warn, Danger }

/// <summary>The groups of the command palette.</summary>
public enum PaletteGroup { Go, Projects, Items, Sheets, Ipcs, Prices, Actions, Help }

/// <summary>What kind of reason a dialog asks for.</summary>
public enum ReasonKind { Entry, Danger, Irreversible }

/// <summary>The working roles the app is shaped for.</summary>
public enum RoleKind { Site, Office, Pm, Resident, Finance, Admin }

/// <summary>Why the project switcher is empty.</summary>
public enum SwitcherEmpty { None, NoProjects, NoMatch }
