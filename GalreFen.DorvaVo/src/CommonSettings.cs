/*
 * Gives the admin console one shared place to read constants, registry names, colours, fonts,
 * sizes, captions and images, all through static members. Most properties re-read a resource
 * lookup on every get: colours go through Resource.Hex into Color.FromArgb, sizes through
 * Resource.Int, captions through Resource.String, and most fonts are rebuilt from a family, size
 * and style read from resources. Images and icons mostly pass straight through to CommonImages. A
 * few members create their value on first use and keep it in a private static field: two wizard
 * dialog fonts, the server hardware icon and image, and the server name. A handful of public
 * static fields hold launch state that other code can write and read.
 */
using System;
using System.Drawing;
using Me;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// Sealed with a private constructor, so it cannot be created or subclassed; every member is
    /// static and is reached through the class name.
    /// </summary>
    public sealed class CommonSettings
    {
        #region constant values
        /// <summary>
        /// Private so no instance can be made; the class is not declared static, so this
        /// constructor is what blocks instantiation.
        /// </summary>
        private CommonSettings() { }
        /// <summary>
        /// Both stage sleep values are const, so their value of 500 is compiled into each assembly
        /// that uses them; changing either means rebuilding those callers, not just this one.
        /// </summary>
        public const int AddUserStageSleepInterval = 500;
        public const int DeleteUserStageSleepInterval = 500;

        // EventLog name for HomeServer
        public const string EVENT_LOG_NAME = "HomeServer";

        /// <summary>
        /// static readonly rather than const, so it is read at run time and callers in other
        /// assemblies pick up a new value without being rebuilt; it is false here and nothing in
        /// this class changes it.
        /// </summary>
        public static readonly bool INCLUDE_FOLDER_BACKUP = false;

        /// <summary>
        /// Const cap of 10; like the other consts it is baked into callers at compile time.
        /// </summary>
        public const int MaxUsersSupported = 10;

        // this is the duration that balloon messages are shown in milliseconds
        public const int MessageBubbleDuration = 10000;

        /// <summary>
        /// Tab count of 6 and special user count of 2 are fixed consts with no resource lookup
        /// behind them, unlike the layout sizes further down.
        /// </summary>
        public const int NormalTabCount = 6;
        public const int SpecialUsersSupported = 2;
        #endregion
        #region static variables
        /// <summary>
        /// Mutable shared launch state: these fields start at the defaults shown and nothing in
        /// this class writes them, so whatever code sets them at startup decides what later readers
        /// see.
        /// </summary>
        public static bool LaunchBare = false;
        /// <summary>
        /// Defaults to Local, the first member of AdminConsoleMode.
        /// </summary>
        public static AdminConsoleMode LaunchMode = AdminConsoleMode.Local;
        public static bool LaunchLowRes = false;
        /// <summary>
        /// The three tab sizes start at 0 and stay 0 until other code assigns them; a reader that
        /// runs before that assignment gets zero sizes.
        /// </summary>
        public static int ReducedTabHeight = 0;
        public static int TabHeight = 0;
        public static int TabWidth = 0;
        #endregion

        #region enumerations

        /// <summary>
        /// Three launch modes; LaunchMode holds the current one.
        /// </summary>
        public enum AdminConsoleMode { Local, Client, Remote };
        #endregion
        #region static fields

        /// <summary>
        /// Public mutable field, not a property, so any code can replace the 32 by 32 size for
        /// every later reader.
        /// </summary>
        public static Size ListViewImageSize = new Size(32, 32);

        /// <summary>
        /// Backing caches for ServerHardwareIcon, ServerHardwareImage and ServerName; null or empty
        /// means not loaded yet.
        /// </summary>
        private static Icon serverHWIcon = null;
        private static Image serverHWImage = null;
        /// <summary>
        /// Starts empty; ServerName treats the empty string as "not yet filled" and loads the
        /// machine name on first read.
        /// </summary>
        private static string serverName = string.Empty;
        /// <summary>
        /// Public static and not readonly, so it can be reassigned at run time; the path has no
        /// hive prefix, so whoever opens it picks the hive.
        /// </summary>
        public static string WMC_ALL_DEVICES_REG_KEY =
            @"SOFTWARE\Microsoft\Windows Media Connect 2\Devices";

        /// <summary>
        /// Caches for the two wizard dialog fonts, filled on first call to their accessor methods
        /// and reused afterwards.
        /// </summary>
        private static Font wizardDialogDescriptionFont;
        private static Font wizardDialogTitleFont;
        #endregion

        #region static methods
        /// <summary>
        /// Measures how much room a string needs when it is laid out within the given maximum width
        /// and height, then adds 5 to each side of the result. For example, a measured 120 by 30
        /// comes back as 125 by 35. Because the padding is added after measuring, the result can
        /// exceed the maximum by up to 5 in either direction.
        /// </summary>
        public static SizeF MaxStringHeight(Graphics _g,
                                            string _sTxt,
                                            Font _pFont,
                                            int _iMaxWidth,
                                            int _iMaxHeight)
        {
            // Only the Graphics argument is checked; the text and font go straight to
            // MeasureString.
            if (_g == null) { throw new ArgumentNullException(); }

            // Passing a SizeF layout area lets MeasureString wrap the text at the maximum width,
            // so the height grows with the number of wrapped lines.
            SizeF _szf = _g.MeasureString(_sTxt, _pFont, new SizeF(_iMaxWidth, _iMaxHeight));

             // SizeF is a struct, so these edits change the local copy that is returned, not
             // anything held by the Graphics object.
             _szf.Width += 5;
            _szf.Height += 5;

            return _szf;
        }
        /// <summary>
        /// Built on the first call and kept in a static field, so every later call returns the same
        /// Font instance rather than a new one.
        /// </summary>
        public static Font WizardDialogDescriptionFont()
        {
            if (wizardDialogDescriptionFont == null)
            {
                // Family name and size come from resources; the style is fixed to Regular, the
                // unit to points, and the GDI character set to 0, which is the default set.
                wizardDialogDescriptionFont = new Font(Resource.String("WizardDialogDescriptionFont"),
                                                       Resource.Float("WizardDialogDescriptionFontSize"),
                                                       FontStyle.Regular,
                                                       GraphicsUnit.Point,
                                                       (byte)0);
            }
            return wizardDialogDescriptionFont;
        }

        /// <summary>
        /// Fills the resource format string with x and y under the current culture; if the resource
        /// were "Step {0} of {1}", then x = 2 and y = 5 would give "Step 2 of 5". Argument order
        /// decides which placeholder each number fills.
        /// </summary>
        public static string WizardDialogStepXofY(int x, int y)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                    Resource.String("WizardStepNumber"),
                                    x, y);
        }

        /// <summary>
        /// Same lazy caching as the description font, but the style is fixed to Bold instead of
        /// being read from resources.
        /// </summary>
        public static Font WizardDialogTitleFont()
        {
            if (wizardDialogTitleFont == null)
            {
                wizardDialogTitleFont = new Font(Resource.String("WizardDialogTitleFont"),
                                                       Resource.Float("WizardDialogTitleFontSize"),
                                                       FontStyle.Bold,
                                                       GraphicsUnit.Point,
                                                       (byte)0);
            }
            return wizardDialogTitleFont;
        }

        #endregion

        #region properties
        /// <summary>
        /// Color.FromArgb(int) reads the resource value as a packed 32-bit ARGB number with alpha
        /// in the top byte, so 0xFF000000 is opaque black and a value whose top byte is 0 is fully
        /// transparent. Every colour property below builds its value the same way.
        /// </summary>
        public static Color ActiveLinkColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardActiveLinkColor"));
            }
        }
        /// <summary>
        /// Reports true only when the resource reads exactly 1; any other number gives false.
        /// </summary>
        public static bool AltDrawingModeCHTEnabled
        {
            get
            {
                // Any exception from the lookup is swallowed and the property falls back to false,
                // so a missing or unreadable setting turns the mode off rather than failing the
                // caller.
                try
                {
                    return Resource.Int("AltDrawingMode") == 1;
                }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// Timing values come from resources on every read; unlike AltDrawingModeCHTEnabled there
        /// is no catch, so a failing lookup reaches the caller.
        /// </summary>
        public static int AsyncReportingRacePreventingInterval
        {
            get
            {
                return Resource.Int("CommonAsyncReportingRacePreventingInterval");
            }
        }
        public static int AsyncReportingSleepInterval
        {
            get
            {
                return Resource.Int("CommonAsyncReportingSleepInterval");
            }
        }
        public static Color AtRiskColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("AtRiskColor"));
            }
        }
        public static Color BackgroundColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("TabBackgroundColor"));
            }
        }
        /// <summary>
        /// The big wizard's standard size and banner sizes are each read from resources on every
        /// get; the top banner height uses a key without the Common prefix.
        /// </summary>
        public static int BigWizardLeftBannerHeight
        {
            get
            {
                return Resource.Int("CommonBigWizardLeftBannerHeight");
            }
        }
        public static int BigWizardLeftBannerWidth
        {
            get
            {
                return Resource.Int("CommonBigWizardLeftBannerWidth");
            }
        }
        public static int BigWizardStdHeight
        {
            get
            {
                return Resource.Int("CommonBigWizardStdHeight");
            }
        }
        public static int BigWizardStdWidth
        {
            get
            {
                return Resource.Int("CommonBigWizardStdWidth");
            }
        }
        public static int BigWizardTopBannerHeight
        {
            get
            {
                return Resource.Int("WizardTopBannerHeight");
            }
        }
        /// <summary>
        /// Builds its value by appending a subkey name to HomeServerConsoleKey, so it follows
        /// whatever that resource holds; if that resource were "A\B", the result would be
        /// "A\B\BlockedDllList".
        /// </summary>
        public static string BlockedDllList
        {
            get
            {
                return HomeServerConsoleKey + @"\BlockedDllList";
            }
        }

        /// <summary>
        /// Display and identity strings like this one are looked up again on every read, so a
        /// change in the resource is seen on the next get.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                return Resource.String("CompanyName");
            }
        }
        public static Color ConsoleBackgroundColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("ConsoleBackgroundColor"));
            }
        }
        /// <summary>
        /// Console border margins and width come from separate resource keys and are re-read each
        /// time.
        /// </summary>
        public static int ConsoleBorderHorzMargin
        {
            get
            {
                return Resource.Int("BorderHorizontalMargin");
            }
        }
        public static int ConsoleBorderVertMargin
        {
            get
            {
                return Resource.Int("BorderVerticalMargin");
            }
        }
        public static int ConsoleBorderWidth
        {
            get
            {
                return Resource.Int("BorderWidth");
            }
        }

        public static Color DisabledColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("DisabledColor"));
            }
        }
        public static Color DisabledLinkColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardDisabledLinkColor"));
            }
        }
        /// <summary>
        /// A resource-backed string rather than a constant, so its text can differ between resource
        /// sets.
        /// </summary>
        public static string DiskNoneConstant
        {
            get
            {
                return Resource.String("DiskNoneConstant");
            }
        }

        /// <summary>
        /// The status and message images here and below forward to CommonImages without caching or
        /// null checks of their own, so they return whatever CommonImages returns.
        /// </summary>
        public static Image ErrorIcon
        {
            get
            {
                return CommonImages.ErrorIcon;
            }
        }
        public static Image ErrorImage16x16
        {
            get
            {
                return CommonImages.ErrorImage16x16;
            }
        }

        public static Image ErrorImage24x24
        {
            get
            {
                return CommonImages.ErrorImage24x24;
            }
        }
        public static Image ErrorImage32x32
        {
            get
            {
                return CommonImages.ErrorImage32x32;
            }
        }
        /// <summary>
        /// The registry names from here on are fixed literals, so they do not change with the
        /// resource set; only a rebuild alters them.
        /// </summary>
        public static string ExtCopyKeyName
        {
            get
            {
                return "LastServerBackup";
            }
        }

        public static Color FancyListViewDisabledItemTextColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FANCYLISTVIEW_DisabledItemTextColor"));
            }
        }
        public static Color FixedSingleBorderColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FixedSingleBorderColor"));
            }
        }
        public static Color FrameBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("FrameBackColor"));
            }
        }

        /// <summary>
        /// Each size variant is a separate CommonImages member; none is scaled from another here.
        /// </summary>
        public static Image GreenCheckImage16x16
        {
            get
            {
                return CommonImages.GreenCheckImage16x16;
            }
        }
        public static Image GreenCheckImage24x24
        {
            get
            {
                return CommonImages.GreenCheckImage24x24;
            }
        }
        public static Image GreenCheckImage32x32
        {
            get
            {
                return CommonImages.GreenCheckImage32x32;
            }
        }

        public static Image GreenCheckOKImage
        {
            get
            {
                return CommonImages.GreenCheckOKImage;
            }
        }


        public static Color GroupBorderColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("GroupBorderColor"));
            }
        }

        /// <summary>
        /// Name of the health key; the HealthRegVal properties below give the value names expected
        /// under it.
        /// </summary>
        public static string HealthRegKeyName
        {
            get
            {
                return "HEALTH";
            }
        }
        /// <summary>
        /// One value name each for anti-spyware, auto-update, firewall, last update time, machine
        /// name and virus scan status.
        /// </summary>
        public static string HealthRegValAntiSpy
        {
            get
            {
                return "AntiSpyware";
            }
        }
        public static string HealthRegValAutoupdate
        {
            get
            {
                return "AutoUpdate";
            }
        }
        public static string HealthRegValFirewall
        {
            get
            {
                return "Firewall";
            }
        }
        public static string HealthRegValLastTime
        {
            get
            {
                return "LastUpdateTime";
            }
        }
        public static string HealthRegValMachine
        {
            get
            {
                return "MachineName";
            }
        }

        public static string HealthRegValVirusScan
        {
            get
            {
                return "VirusScan";
            }
        }
        /// <summary>
        /// The label text and the three status texts further down come from resource strings with a
        /// HealthStatus prefix, so they can be changed per language without touching code.
        /// </summary>
        public static string HealthStatusLabelText
        {
            get
            {
                return Resource.String("HealthStatusLabel");
            }
        }
        public static Color HealthyColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("HealthyColor"));
            }
        }
        public static Image HelpIcon
        {
            get
            {
                return CommonImages.HelpIcon;
            }
        }

        public static string HelpName
        {
            get
            {
                return Resource.String("HelpName");
            }
        }
        /// <summary>
        /// Read from resources on every get, and also used by BlockedDllList to build its path.
        /// </summary>
        public static string HomeServerConsoleKey
        {
            get
            {
                return Resource.String("HomeServerConsoleKey");
            }
        }

        /// <summary>
        /// These return Icon, while the image variants below return Image; callers that need one
        /// type cannot swap in the other.
        /// </summary>
        public static Icon HomeServerIcon16x16
        {
            get
            {
                return CommonImages.HomeServerIcon16x16;
            }
        }
        public static Icon HomeServerIcon32x32
        {
            get
            {
                return CommonImages.HomeServerIcon32x32;
            }
        }
        public static Image HomeServerImage32x32
        {
            get
            {
                return CommonImages.HomeServerImage32x32;
            }
        }
        public static Image HomeServerImage48x48
        {
            get
            {
                return CommonImages.HomeServerImage48x48;
            }
        }


        public static Image InformationIcon
        {
            get
            {
                return CommonImages.InformationIcon;
            }
        }
        public static Image InformationImage24x24
        {
            get
            {
                return CommonImages.InformationImage24x24;
            }
        }

        public static Image InformationImage32x32
        {
            get
            {
                return CommonImages.InformationImage32x32;
            }
        }

        /// <summary>
        /// Builds a new Font from family, size and style resources on every read, unlike the cached
        /// wizard dialog fonts, so two reads give two different Font objects. The other font
        /// properties in this class work the same way.
        /// </summary>
        public static Font LinkFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardLinkFont")),
                                Resource.Float("CommonWizardLinkFontSize"),
                                Resource.FontStyle("CommonWizardLinkFontStyle"));
            }
        }

        public static Color LinkForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardLinkForeColor"));
            }
        }
        /// <summary>
        /// Fixed folder name that ServerHardwareIcon and ServerHardwareImage put after the
        /// application base directory when they look for replacement files.
        /// </summary>
        public static string OemFolderName
        {
            get
            {
                return "OEM";
            }
        }
        /// <summary>
        /// Uses only the first character of the resource string; any further characters are
        /// ignored.
        /// </summary>
        public static char PasswordChar
        {
            get
            {
                // An empty resource string would make the [0] index throw
                // IndexOutOfRangeException.
                return Resource.String("PasswordChar").ToCharArray()[0];
            }
        }

        public static string ProductName
        {
            get
            {
                return Resource.String("ProductName");
            }
        }
        public static string ProductNameShort
        {
            get
            {
                return Resource.String("ProductNameShort");
            }
        }
        public static Color PropertyPageStdBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdBackColor"));
            }
        }
        public static Color PropertyPageStdEditableFieldDataBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdEditableFieldDataBackColor"));
            }
        }
        /// <summary>
        /// Property page fonts follow the same three-part pattern, each with its own family, size
        /// and style keys.
        /// </summary>
        public static Font PropertyPageStdEditableFieldDataFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdEditableFieldDataFont")),
                                Resource.Float("CommonPropertyPageStdEditableFieldDataFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdEditableFieldDataStyle"));
            }
        }
        public static Color PropertyPageStdEditableFieldDataForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdEditableFieldDataForeColor"));
            }
        }
        /// <summary>
        /// Property page heights and widths come from resource integers on every read; none of them
        /// is cached.
        /// </summary>
        public static int PropertyPageStdEditableFieldHeight
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdEditableFieldHeight");
            }
        }
        public static Font PropertyPageStdFieldNameFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdFieldNameFont")),
                                Resource.Float("CommonPropertyPageStdFieldNameFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdFieldNameFontStyle"));
            }
        }
        public static Color PropertyPageStdFieldNameForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdFieldNameForeColor"));
            }
        }
        public static int PropertyPageStdFieldNameHeight
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdFieldNameHeight");
            }
        }
        public static int PropertyPageStdHeight
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdHeight");
            }
        }

        public static Color PropertyPageStdNonEditableFieldDataBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdNonEditableFieldDataBackColor"));
            }
        }

        public static Font PropertyPageStdNonEditableFieldDataFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdNonEditableFieldDataFont")),
                                Resource.Float("CommonPropertyPageStdNonEditableFieldDataFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdNonEditableFieldDataStyle"));
            }
        }

        public static Color PropertyPageStdNonEditableFieldDataForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdNonEditableFieldDataForeColor"));
            }
        }
        public static int PropertyPageStdNonEditableFieldHeight
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdNonEditableFieldHeight");
            }
        }
        public static Color PropertyPageStdRadioTableBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdRadioTableBackColor"));
            }
        }
        public static Font PropertyPageStdRadioTableFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdRadioTableFont")),
                                Resource.Float("CommonPropertyPageStdRadioTableFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdRadioTableFontStyle"));
            }
        }
        public static Color PropertyPageStdRadioTableForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdRadioTableForeColor"));
            }
        }
        public static Color PropertyPageStdRadioTableTitleBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdRadioTableTitleBackColor"));
            }
        }
        public static Font PropertyPageStdRadioTableTitleFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdRadioTableTitleFont")),
                                Resource.Float("CommonPropertyPageStdRadioTableTitleFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdRadioTableTitleFontStyle"));
            }
        }
        public static Color PropertyPageStdRadioTableTitleForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdRadioTableTitleForeColor"));
            }
        }
        public static Font PropertyPageStdSectionFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdSectionFont")),
                                Resource.Float("CommonPropertyPageStdSectionFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdSectionFontStyle"));
            }
        }
        public static Color PropertyPageStdSectionForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdSectionForeColor"));
            }
        }
        public static int PropertyPageStdSectionHeight
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdSectionHeight");
            }
        }
        /// <summary>
        /// The external margin and the internal horizontal and vertical margins are separate
        /// resource values, so they can be set independently.
        /// </summary>
        public static int PropertyPageStdTabControlExternalMargins
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdTabControlExternalMargins");
            }
        }
        public static int PropertyPageStdTabControlInternalHorizMargin
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdTabControlInternalHorizMargin");
            }
        }
        public static int PropertyPageStdTabControlInternalVertMargin
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdTabControlInternalVertMargin");
            }
        }

        public static Color PropertyPageStdTabHeaderBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdTabHeaderBackColor"));
            }
        }
        public static Font PropertyPageStdTabHeaderFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonPropertyPageStdTabHeaderFont")),
                                Resource.Float("CommonPropertyPageStdTabHeaderFontSize"),
                                Resource.FontStyle("CommonPropertyPageStdTabHeaderFontStyle"));
            }
        }
        public static Color PropertyPageStdTabHeaderForeColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonPropertyPageStdTabHeaderForeColor"));
            }
        }
        public static int PropertyPageStdWidth
        {
            get
            {
                return Resource.Int("CommonPropertyPageStdWidth");
            }
        }
        /// <summary>
        /// Button captions for the message box, one resource string per button, looked up on every
        /// read.
        /// </summary>
        public static string QMessageBoxAbort
        {
            get
            {
                return Resource.String("QMessageBoxAbort");
            }
        }
        public static string QMessageBoxCancel
        {
            get
            {
                return Resource.String("QMessageBoxCancel");
            }
        }

        public static string QMessageBoxIgnore
        {
            get
            {
                return Resource.String("QMessageBoxIgnore");
            }
        }
        public static string QMessageBoxNo
        {
            get
            {
                return Resource.String("QMessageBoxNo");
            }
        }
        public static string QMessageBoxOk
        {
            get
            {
                return Resource.String("QMessageBoxOk");
            }
        }
        public static string QMessageBoxRetry
        {
            get
            {
                return Resource.String("QMessageBoxRetry");
            }
        }
        public static string QMessageBoxYes
        {
            get
            {
                return Resource.String("QMessageBoxYes");
            }
        }
        /// <summary>
        /// Question images in two sizes, forwarded from CommonImages.
        /// </summary>
        public static Image QuestionImage16x16
        {
            get
            {
                return CommonImages.QuestionImage16x16;
            }
        }
        public static Image QuestionImage32x32
        {
            get
            {
                return CommonImages.QuestionImage32x32;
            }
        }

        /// <summary>
        /// Loads once and keeps the result, preferring a replacement icon file over the built-in
        /// one.
        /// </summary>
        public static Icon ServerHardwareIcon
        {
            get
            {
                // Once the field holds an icon, the file is not checked again, so a file added or
                // changed while the program runs has no effect until restart.
                if (serverHWIcon == null)
                {                    
                    Icon _icon = null;

                    // try OEM version first
                    try
                    {
                        // AppDomain.CurrentDomain.BaseDirectory normally ends with a path
                        // separator, which is why only the folder name and the file name are
                        // appended here.
                        _icon = new Icon(AppDomain.CurrentDomain.BaseDirectory + OemFolderName + @"\ServerIcon.ico");
                    }
                    catch
                    {
                        // A missing, unreadable or invalid file all end up here and lead to the
                        // built-in icon.
                        _icon = null;
                    }

                    // resort to default
                    serverHWIcon = (_icon == null)
                                   ? CommonImages.ServerHWIcon
                                   : _icon;
                }
                // If both the file and CommonImages.ServerHWIcon give null, the field stays null
                // and the next read tries the file again.
                return serverHWIcon;
            }
        }
        /// <summary>
        /// Same load-once pattern as ServerHardwareIcon, using a PNG in the same folder and
        /// CommonImages.ServerHardwareImage as the fallback.
        /// </summary>
        public static Image ServerHardwareImage
        {
            get
            {
                if (serverHWImage == null)
                {
                    Image _image = null;

                    // try OEM version first
                    try
                    {
                        // Image.FromFile throws on a missing or bad file, and the catch below
                        // turns that into the fallback.
                        _image = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory +
                                                OemFolderName +
                                                @"\ServerImage.png");
                    }
                    catch
                    {
                        _image = null;
                    }

                    // resort to default
                    serverHWImage = (_image == null)
                                    ? CommonImages.ServerHardwareImage
                                    : _image;
                }
                // Caching works as for the icon: a null result is not stored as loaded, so the
                // lookup is retried on the next read.
                return serverHWImage;
            }
        }
        /// <summary>
        /// Reads Environment.MachineName once and returns the stored copy afterwards.
        /// </summary>
        public static string ServerName
        {
            get
            {
                // The empty string means "not loaded yet", so the machine name is fetched only
                // while the field is still at its initial value.
                if (serverName == string.Empty)
                {
                    serverName = Environment.MachineName;
                }      
                return serverName;
            }
        }

        public static Image SettingsIcon
        {
            get
            {
                return CommonImages.SettingsIcon;
            }
        }

        public static string SettingsName
        {
            get
            {
                return Resource.String("SettingsName");
            }
        }

        /// <summary>
        /// Shared folder and per-user folder icons, each in 16 and 32 pixel sizes, returned as
        /// Icon.
        /// </summary>
        public static Icon SharedFolderIcon16x16
        {
            get
            {
                return CommonImages.SharedFolderIcon16x16;
            }
        }
        public static Icon SharedFolderIcon32x32
        {
            get
            {
                return CommonImages.SharedFolderIcon32x32;
            }
        }
        public static Icon SharedFolderUser16x16
        {
            get
            {
                return CommonImages.SharedFolderUser16x16;
            }
        }
        public static Icon SharedFolderUser32x32
        {
            get
            {
                return CommonImages.SharedFolderUser32x32;
            }
        }

        /// <summary>
        /// Default value for the SQM setting; these three properties give the default, the key path
        /// and the value name for one registry value.
        /// </summary>
        public static int SQMRegDefault
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// A full path that starts with the hive name, the form that Registry.GetValue and
        /// Registry.SetValue accept, unlike WMC_ALL_DEVICES_REG_KEY, which has no hive prefix.
        /// </summary>
        public static string SQMRegKey
        {
            get
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows Home Server\SQM";
            }
        }

        public static string SQMRegName
        {
            get
            {
                return "UserOPT";
            }
        }
        public static Color StandardLineColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("StandardLineColor"));
            }
        }

        /// <summary>
        /// Each health state has a 16 pixel Icon, a 24 pixel Image and a 24 pixel Icon, so callers
        /// choose by the type they need.
        /// </summary>
        public static Icon StatusAtRisk16
        {
            get
            {
                return CommonImages.StatusAtRisk16;
            }
        }
        public static Image StatusAtRisk24
        {
            get
            {
                return CommonImages.StatusAtRisk24;
            }
        }
        public static Icon StatusAtRisk24Icon
        {
            get
            {
                return CommonImages.StatusAtRisk24Icon;
            }
        }
        /// <summary>
        /// At-risk text, with the critical and healthy texts below, from the HealthStatus resource
        /// family.
        /// </summary>
        public static string StatusAtRiskText
        {
            get
            {
                return Resource.String("HealthStatusAtRisk");
            }
        }

        public static Icon StatusCritical16
        {
            get
            {
                return CommonImages.StatusCritical16;
            }
        }
        public static Image StatusCritical24
        {
            get
            {
                return CommonImages.StatusCritical24;
            }
        }
        public static Icon StatusCritical24Icon
        {
            get
            {
                return CommonImages.StatusCritical24Icon;
            }
        }
        public static string StatusCriticalText
        {
            get
            {
                return Resource.String("HealthStatusCritical");
            }
        }
        public static Image StatusErrorIcon16x16
        {
            get
            {
                return CommonImages.StatusErrorIcon16x16;
            }
        }

        public static Icon StatusHealthy16
        {
            get
            {
                return CommonImages.StatusHealthy16;
            }
        }
        public static Image StatusHealthy24
        {
            get
            {
                return CommonImages.StatusHealthy24;
            }
        }
        public static Icon StatusHealthy24Icon
        {
            get
            {
                return CommonImages.StatusHealthy24Icon;
            }
        }
        public static Image StatusHealthy32
        {
            get
            {
                return CommonImages.StatusHealthy32;
            }
        }
        public static string StatusHealthyText
        {
            get
            {
                return Resource.String("HealthStatusHealthy");
            }
        }

        public static Image StatusOkIcon16x16
        {
            get
            {
                return CommonImages.StatusOkIcon16x16;
            }
        }

        /// <summary>
        /// Tab text appearance is exposed as separate family, size and style values instead of a
        /// built Font, so callers assemble the font themselves.
        /// </summary>
        public static Color TabTextColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("TabTextColor"));
            }
        }

        /// <summary>
        /// Returns only the family name string; the size and style come from the next two
        /// properties.
        /// </summary>
        public static string TabTextFontFamily
        {
            get
            {
                return Resource.String("TabTextFontFamily");
            }
        }

        public static float TabTextFontSize
        {
            get
            {
                return Resource.Float("TabTextFontSize");
            }
        }

        public static FontStyle TabTextFontStyle
        {
            get
            {
                return Resource.FontStyle("TabTextFontStyle");
            }
        }

        public static int TabTextHorizontalMargin
        {
            get
            {
                return Resource.Int("TabTextHorizontalMargin");
            }
        }

        public static int TabTextVerticalMargin
        {
            get
            {
                return Resource.Int("TabTextVerticalMargin");
            }
        }
        /// <summary>
        /// Reads the resource key CriticalColor, not one named UnHealthyColor.
        /// </summary>
        public static Color UnHealthyColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CriticalColor"));
            }
        }
        public static Image UnknownIcon
        {
            get
            {
                return CommonImages.UnknownIcon;
            }
        }
        public static Image UserImage48x48
        {
            get
            {
                return CommonImages.UserImage48x48;
            }
        }
        public static Color VisitedLinkColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardVisitedLinkColor"));
            }
        }
        public static Color VistaBackgroundColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("VistaBackgroundColor"));
            }
        }
        public static Image WarningIcon
        {
            get
            {
                return CommonImages.WarningIcon;
            }
        }
        public static Image WarningImage16x16
        {
            get
            {
                return CommonImages.WarningImage16x16;
            }
        }

        public static Image WarningImage32x32
        {
            get
            {
                return CommonImages.WarningImage32x32;
            }
        }

        /// <summary>
        /// Default value for the WER setting; it comes with the key path and value name below.
        /// </summary>
        public static int WERRegDefault
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Full path including the hive name, in the same form as SQMRegKey.
        /// </summary>
        public static string WERRegKey
        {
            get
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PCHealth\ErrorReporting\DW";
            }
        }

        public static string WERRegName
        {
            get
            {
                return @"DWAllQueuesHeadless";
            }
        }
        /// <summary>
        /// Usage text from resources, looked up on every read.
        /// </summary>
        public static string WHSExtCopyUsage
        {
            get
            {
                return Resource.String("WHSExtCopyUsage");
            }
        }
        public static Image WindowsFlagImage
        {
            get
            {
                return CommonImages.WindowsFlagImage;
            }
        }
        public static Color WizardBackColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("WizardBackColor"));
            }
        }

        /// <summary>
        /// Each wizard text style has a colour property and a font property with matching key
        /// prefixes; they are read separately, so one can change without the other.
        /// </summary>
        public static Color WizardBoldLabelColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardBoldLabelForeColor"));
            }
        }
        /// <summary>
        /// A new Font on every read, built from the CommonWizardBoldLabel family, size and style
        /// keys.
        /// </summary>
        public static Font WizardBoldLabelFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardBoldLabelFont")),
                                Resource.Float("CommonWizardBoldLabelFontSize"),
                                Resource.FontStyle("CommonWizardBoldLabelFontStyle"));
            }
        }
        public static Color WizardFieldDataColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardFieldDataForeColor"));
            }
        }
        public static Font WizardFieldDataFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardFieldDataFont")),
                                Resource.Float("CommonWizardFieldDataFontSize"),
                                Resource.FontStyle("CommonWizardFieldDataFontStyle"));
            }
        }
        public static Color WizardFieldGrayedLabelColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardFieldGrayedLabelForeColor"));
            }
        }
        public static Color WizardFieldLabelColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardFieldLabelForeColor"));
            }
        }
        public static Font WizardFieldLabelFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardFieldLabelFont")),
                                Resource.Float("CommonWizardFieldLabelFontSize"),
                                Resource.FontStyle("CommonWizardFieldLabelFontStyle"));
            }
        }
        public static Color WizardFootnoteColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardFootnoteForeColor"));
            }
        }
        public static Font WizardFootnoteFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardFootnoteFont")),
                                Resource.Float("CommonWizardFootnoteFontSize"),
                                Resource.FontStyle("CommonWizardFootnoteFontStyle"));
            }
        }

        public static Color WizardGrayedFootnoteColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardGrayedFootnoteForeColor"));
            }
        }
        public static Font WizardGrayedFootnoteFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardGrayedFootnoteFont")),
                                Resource.Float("CommonWizardGrayedFootnoteFontSize"),
                                Resource.FontStyle("CommonWizardGrayedFootnoteFontStyle"));
            }
        }
        public static Color WizardGrayedLabelColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardGrayedLabelForeColor"));
            }
        }
        public static Font WizardGrayedLabelFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardGrayedLabelFont")),
                                Resource.Float("CommonWizardGrayedLabelFontSize"),
                                Resource.FontStyle("CommonWizardGrayedLabelFontStyle"));
            }
        }

        /// <summary>
        /// Height and width of the page state icon come from two separate resource keys.
        /// </summary>
        public static int WizardPageStateIconHeight
        {
            get
            {
                return Resource.Int("CommonWizardPageStateIconHeight");
            }
        }
        public static int WizardPageStateIconWidth
        {
            get
            {
                return Resource.Int("CommonWizardPageStateIcondWidth");
            }
        }
        /// <summary>
        /// Wizard button captions, each from its own resource string and looked up on every read.
        /// </summary>
        public static string WizardStandardButtonNameApply
        {
            get
            {
                return Resource.String("WizardApplyButtonName");
            }
        }
        public static string WizardStandardButtonNameBack
        {
            get
            {
                return Resource.String("WizardBackButtonName");
            }
        }

        /// <summary>
        /// Each AlphaOnly variant reads its own resource key, so its text is set separately from
        /// the plain caption.
        /// </summary>
        public static string WizardStandardButtonNameBackAlphaOnly
        {
            get
            {
                return Resource.String("WizardBackButtonNameAlphaOnly");
            }
        }
        public static string WizardStandardButtonNameCancel
        {
            get
            {
                return Resource.String("WizardCancelButtonName");
            }
        }

        public static string WizardStandardButtonNameClose
        {
            get
            {
                return Resource.String("WizardCloseButtonName");
            }
        }

        public static string WizardStandardButtonNameDone
        {
            get
            {
                return Resource.String("WizardDoneButtonName");
            }
        }

        public static string WizardStandardButtonNameDoneAlphaOnly
        {
            get
            {
                return Resource.String("WizardDoneButtonNameAlphaOnly");
            }
        }

        public static string WizardStandardButtonNameFinish
        {
            get
            {
                return Resource.String("WizardFinishButtonName");
            }
        }

        public static string WizardStandardButtonNameFinishAlphaOnly
        {
            get
            {
                return Resource.String("WizardFinishButtonNameAlphaOnly");
            }
        }

        public static string WizardStandardButtonNameNext
        {
            get
            {
                return Resource.String("WizardNextButtonName");
            }
        }

        public static string WizardStandardButtonNameNextAlphaOnly
        {
            get
            {
                return Resource.String("WizardNextButtonNameAlphaOnly");
            }
        }
        public static string WizardStandardButtonNameOk
        {
            get
            {
                return Resource.String("WizardOkButtonName");
            }
        }
        public static string WizardStandardButtonNameRefresh
        {
            get
            {
                return Resource.String("WizardRefreshButtonName");
            }
        }

        public static string WizardStandardButtonNameRestartLater
        {
            get
            {
                return Resource.String("WizardRestartLaterButtonName");
            }
        }

        public static string WizardStandardButtonNameRestartLaterAlphaOnly
        {
            get
            {
                return Resource.String("WizardRestartLaterButtonNameAlphaOnly");
            }
        }

        public static string WizardStandardButtonNameRestartNow
        {
            get
            {
                return Resource.String("WizardRestartNowButtonName");
            }
        }

        public static string WizardStandardButtonNameRestartNowAlphaOnly
        {
            get
            {
                return Resource.String("WizardRestartNowButtonNameAlphaOnly");
            }
        }
        public static string WizardStandardButtonNameRetry
        {
            get
            {
                return Resource.String("WizardRetryButtonName");
            }
        }

        public static string WizardStandardButtonNameRetryAlphaOnly
        {
            get
            {
                return Resource.String("WizardRetryButtonNameAlphaOnly");
            }
        }

        /// <summary>
        /// Colour and font for the wizard state line, read from the CommonWizardStateLine keys.
        /// </summary>
        public static Color WizardStateLineColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardStateLineForeColor"));
            }
        }
        public static Font WizardStateLineFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardStateLineFont")),
                                Resource.Float("CommonWizardStateLineFontSize"),
                                Resource.FontStyle("CommonWizardStateLineFontStyle"));
            }
        }
        public static Color WizardTitleColor
        {
            get
            {
                return Color.FromArgb(Resource.Hex("CommonWizardTitleForeColor"));
            }
        }
        /// <summary>
        /// Built afresh from resources on every read, unlike WizardDialogTitleFont, which is cached
        /// and always bold.
        /// </summary>
        public static Font WizardTitleFont
        {
            get
            {
                return new Font(new FontFamily(Resource.String("CommonWizardTitleFont")),
                                Resource.Float("CommonWizardTitleFontSize"),
                                Resource.FontStyle("CommonWizardTitleFontStyle"));
            }
        }
        /// <summary>
        /// Fixed literal with no resource lookup, so only a rebuild changes it.
        /// </summary>
        public static string XceedLicenseKey
        {
            get
            {
                return "XXXXX-XXXXX-XXXXX-XXXX";
            }
        }
        /// <summary>
        /// Yellow icon images in a default size and a 32 pixel variant, forwarded from
        /// CommonImages.
        /// </summary>
        public static Image YellowIcon
        {
            get
            {
                return CommonImages.YellowIcon;
            }
        }

        /// <summary>
        /// Passed straight through from CommonImages, like the other image properties.
        /// </summary>
        public static Image YellowIcon32
        {
            get
            {
                return CommonImages.YellowIcon32;
            }
        }
        #endregion
    }
}
