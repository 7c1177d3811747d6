/*
 * Exposes a fixed set of embedded pictures as static read-only properties, with no fields or
 * shared state. Each getter passes a literal resource file name to Resource. Names ending in .png
 * go through Resource.Image and come back as Image. Names ending in .ico are opened with
 * Resource.Stream and wrapped in a new Icon. Nothing is loaded until a property is read, each read
 * repeats the lookup, and no call order is required.
 */
using System.Drawing;
using Me;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// The images and icons that CommonSettings hands out, each read from the library's embedded resources
    /// </summary>
    internal static class CommonImages
    {
        /// <summary>
        /// The getter calls Resource.Image on every access, and this class caches nothing, so two
        /// reads make two lookups.
        /// </summary>
        public static Image ErrorIcon
        {
            get
            {
                return Resource.Image("ErrorIcon.png");
            }
        }

        /// <summary>
        /// The error picture comes as ErrorIcon plus 16x16, 24x24 and 32x32 variants. Each is its
        /// own resource name, and nothing here scales one size into another.
        /// </summary>
        public static Image ErrorImage16x16
        {
            get
            {
                return Resource.Image("ErrorImage16x16.png");
            }
        }

        public static Image ErrorImage24x24
        {
            get
            {
                return Resource.Image("ErrorImage24x24.png");
            }
        }

        public static Image ErrorImage32x32
        {
            get
            {
                return Resource.Image("ErrorImage32x32.png");
            }
        }

        public static Image GreenCheckImage16x16
        {
            get
            {
                return Resource.Image("GreenCheckImage16x16.png");
            }
        }

        public static Image GreenCheckImage24x24
        {
            get
            {
                return Resource.Image("GreenCheckImage24x24.png");
            }
        }

        public static Image GreenCheckImage32x32
        {
            get
            {
                return Resource.Image("GreenCheckImage32x32.png");
            }
        }

        /// <summary>
        /// GreenCheckOKImage reads a resource that differs from the three sized green check images.
        /// </summary>
        public static Image GreenCheckOKImage
        {
            get
            {
                return Resource.Image("GreenCheckOKImage.png");
            }
        }

        public static Image HelpIcon
        {
            get
            {
                return Resource.Image("HelpIcon.png");
            }
        }

        /// <summary>
        /// Icon-typed members read the .ico resource as a stream and construct an Icon from it,
        /// unlike the png-backed members, which use Resource.Image.
        /// </summary>
        public static Icon HomeServerIcon16x16
        {
            get
            {
                // A new Icon is built on each read. Icon is IDisposable, so a caller that reads
                // this often, for example while painting, gets one object per read and owns each
                // one.
                return new Icon(Resource.Stream("HomeServerIcon16x16.ico"));
            }
        }

        public static Icon HomeServerIcon32x32
        {
            get
            {
                return new Icon(Resource.Stream("HomeServerIcon32x32.ico"));
            }
        }

        /// <summary>
        /// The home server pictures come in two kinds: Images at 32x32 and 48x48, and Icons at
        /// 16x16 and 32x32. Choose by the type the consumer takes; Form.Icon, for example, needs an
        /// Icon.
        /// </summary>
        public static Image HomeServerImage32x32
        {
            get
            {
                return Resource.Image("HomeServerImage32x32.png");
            }
        }

        public static Image HomeServerImage48x48
        {
            get
            {
                return Resource.Image("HomeServerImage48x48.png");
            }
        }

        /// <summary>
        /// The information set has no 16x16 member, only InformationIcon, 24x24 and 32x32.
        /// </summary>
        public static Image InformationIcon
        {
            get
            {
                return Resource.Image("InformationIcon.png");
            }
        }

        public static Image InformationImage24x24
        {
            get
            {
                return Resource.Image("InformationImage24x24.png");
            }
        }

        public static Image InformationImage32x32
        {
            get
            {
                return Resource.Image("InformationImage32x32.png");
            }
        }

        /// <summary>
        /// The question set has only 16x16 and 32x32 members, with no 24x24.
        /// </summary>
        public static Image QuestionImage16x16
        {
            get
            {
                return Resource.Image("QuestionImage16x16.png");
            }
        }

        public static Image QuestionImage32x32
        {
            get
            {
                return Resource.Image("QuestionImage32x32.png");
            }
        }

        /// <summary>
        /// ServerHWIcon and ServerHardwareImage read different resources: an .ico wrapped as an
        /// Icon, and a .png returned as an Image.
        /// </summary>
        public static Icon ServerHWIcon
        {
            get
            {
                return new Icon(Resource.Stream("ServerHWIcon.ico"));
            }
        }

        public static Image ServerHardwareImage
        {
            get
            {
                return Resource.Image("ServerHardwareImage.png");
            }
        }

        public static Image SettingsIcon
        {
            get
            {
                return Resource.Image("SettingsIcon.png");
            }
        }

        /// <summary>
        /// The four shared-folder members combine two subjects, folder and folder user, with two
        /// sizes in their names. All four build a new Icon from an .ico stream.
        /// </summary>
        public static Icon SharedFolderIcon16x16
        {
            get
            {
                return new Icon(Resource.Stream("SharedFolderIcon16x16.ico"));
            }
        }

        public static Icon SharedFolderIcon32x32
        {
            get
            {
                return new Icon(Resource.Stream("SharedFolderIcon32x32.ico"));
            }
        }

        public static Icon SharedFolderUser16x16
        {
            get
            {
                return new Icon(Resource.Stream("SharedFolderUser16x16.ico"));
            }
        }

        public static Icon SharedFolderUser32x32
        {
            get
            {
                return new Icon(Resource.Stream("SharedFolderUser32x32.ico"));
            }
        }

        /// <summary>
        /// Each status set, at-risk, critical and healthy, has a 16 Icon, a 24 Image and a 24 Icon.
        /// Only the suffix in the literal differs: StatusAtRisk24 reads StatusAtRisk24.png, and
        /// StatusAtRisk24Icon reads StatusAtRisk24Icon.ico.
        /// </summary>
        public static Icon StatusAtRisk16
        {
            get
            {
                return new Icon(Resource.Stream("StatusAtRisk16.ico"));
            }
        }

        public static Image StatusAtRisk24
        {
            get
            {
                return Resource.Image("StatusAtRisk24.png");
            }
        }

        public static Icon StatusAtRisk24Icon
        {
            get
            {
                return new Icon(Resource.Stream("StatusAtRisk24Icon.ico"));
            }
        }

        public static Icon StatusCritical16
        {
            get
            {
                return new Icon(Resource.Stream("StatusCritical16.ico"));
            }
        }

        public static Image StatusCritical24
        {
            get
            {
                return Resource.Image("StatusCritical24.png");
            }
        }

        public static Icon StatusCritical24Icon
        {
            get
            {
                return new Icon(Resource.Stream("StatusCritical24Icon.ico"));
            }
        }

        /// <summary>
        /// Although its name ends in Icon, this member returns an Image, because it reads a png
        /// through Resource.Image.
        /// </summary>
        public static Image StatusErrorIcon16x16
        {
            get
            {
                return Resource.Image("StatusErrorIcon16x16.png");
            }
        }

        public static Icon StatusHealthy16
        {
            get
            {
                return new Icon(Resource.Stream("StatusHealthy16.ico"));
            }
        }

        public static Image StatusHealthy24
        {
            get
            {
                return Resource.Image("StatusHealthy24.png");
            }
        }

        public static Icon StatusHealthy24Icon
        {
            get
            {
                return new Icon(Resource.Stream("StatusHealthy24Icon.ico"));
            }
        }

        /// <summary>
        /// Only the healthy status has a 32 member; there is no 32 variant for at-risk or critical.
        /// </summary>
        public static Image StatusHealthy32
        {
            get
            {
                return Resource.Image("StatusHealthy32.png");
            }
        }

        /// <summary>
        /// As with StatusErrorIcon16x16, this returns an Image read from a png, not an Icon.
        /// </summary>
        public static Image StatusOkIcon16x16
        {
            get
            {
                return Resource.Image("StatusOkIcon16x16.png");
            }
        }

        /// <summary>
        /// UnknownIcon is also an Image read from a png, despite its name.
        /// </summary>
        public static Image UnknownIcon
        {
            get
            {
                return Resource.Image("UnknownIcon.png");
            }
        }

        public static Image UserImage48x48
        {
            get
            {
                return Resource.Image("UserImage48x48.png");
            }
        }

        /// <summary>
        /// The warning set has WarningIcon plus 16x16 and 32x32, with no 24x24 member.
        /// </summary>
        public static Image WarningIcon
        {
            get
            {
                return Resource.Image("WarningIcon.png");
            }
        }

        public static Image WarningImage16x16
        {
            get
            {
                return Resource.Image("WarningImage16x16.png");
            }
        }

        public static Image WarningImage32x32
        {
            get
            {
                return Resource.Image("WarningImage32x32.png");
            }
        }

        /// <summary>
        /// The literal is the only link between this member and its embedded file, so renaming the
        /// resource means editing this string.
        /// </summary>
        public static Image WindowsFlagImage
        {
            get
            {
                return Resource.Image("WindowsFlagImage.png");
            }
        }

        public static Image YellowIcon
        {
            get
            {
                return Resource.Image("YellowIcon.png");
            }
        }

        /// <summary>
        /// YellowIcon and YellowIcon32 read two separate png resources, and both come back as
        /// Image, not Icon.
        /// </summary>
        public static Image YellowIcon32
        {
            get
            {
                return Resource.Image("YellowIcon32.png");
            }
        }
    }
}
