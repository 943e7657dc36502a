/*
 * Holds two kinds of records read from a listing site, a user's image and a showroom's address, as
 * plain property bags with no logic of their own. All properties are public auto-properties with
 * get and set, so any caller or serializer can fill them, and an unset value keeps its type
 * default. Each class also has numbered static functions that return fixed string literals. These
 * functions take no input and touch no instance state, so they can be called in any order without
 * creating an object.
 */
using System;
using System.Security.Authentication;
using System.Windows.Forms;
using Newtonsoft.Json.Converters;
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Mapster;
using Newtonsoft.Json;

using Obsalin;

namespace Obsalin
{   
    /// <summary>
    /// One image record for a user, made of an outside id, a height, a numeric id and a link.
    /// </summary>
    public class MyhomeUserImages
    {
        /// <summary>
        /// The outside id is kept as text while the record's own id is numeric, so the two are
        /// never compared or converted here.
        /// </summary>
        public string external_id { get; set; }
        /// <summary>
        /// Defaults to 0 when never set, so a missing height cannot be told apart from a height of
        /// 0.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// Int64 allows ids above int's limit of 2,147,483,647, for example 3000000000, which would
        /// overflow a 32-bit field.
        /// </summary>
        public Int64 id { get; set; }
        /// <summary>
        /// Stays null when never assigned, because no value is checked or given by default.
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// Each marker returns the same literal on every call. The numbering is local to this
        /// class, so Marker01 here and Marker01 on the address class return different strings.
        /// </summary>
        public static string Marker01() => "a88b6288b02336c50382bcccb38f50ac";
        public static string Marker02() => "b7e40ada627a80ec9dcb004c97413f65";
        public static string Marker03() => "c68139aeeee5e86f86067c15373592cd";
        public static string Marker04() => "ff2a9d86d735b5116d345276040db7ae";
        public static string Marker05() => "ma1a79f22c20dm4d52ed5f1452m476e2";
        public static string Marker06() => "med6de86c7db29c77024c7aa055a88de";
        public static string Marker07() => "m5fb39m12m6cdeef068m3d0ad9c00bb9";
        public static string Marker08() => "b1017e62d05714c150830769ba20302f";
        public static string Marker09() => "ff6b87e4fa7e2e0a9e3eab902e84e247";
        public static string Marker10() => "bb2c0f85ab715fbb5fa1be58cd0bf8a2";
        public static string Marker11() => "f48106f698b5356e016d80a0d2ec82b7";
        public static string Marker12() => "me308md2a6cf8eeamaf2383b8630fb2a";
        public static string Marker13() => "m0e33e6222dd64f53m64759ab4b0e338";
        public static string Marker14() => "a81ba5dd989f0a146ca283abb4c375ca";
        public static string Marker15() => "md563fmm2ad8fm9mc6422a64eac49fbc";
        public static string Marker16() => "meb81e9e0315mb4215f12mabc1a390m2";
        public static string Marker17() => "mdde8e8068d842a568b75c8285858am9";
        public static string Marker18() => "m93ebc6ace76mm439893d72ambce117f";
    }
}

namespace Obsalin
{
    /// <summary>
    /// One showroom's postal and map location, with every part held as text.
    /// </summary>
    public class  MyhomeShowroomAddress
    {   
        /// <summary>
        /// Kept as a string so leading zeros survive. For example, "012345" stays as written, where
        /// an int would turn it into 12345.
        /// </summary>
        public string Pincode { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string locality { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        /// <summary>
        /// Latitude and longitude are stored as text exactly as given. No range or format check
        /// happens here, so any numeric use needs parsing by the caller.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
        /// <summary>
        /// This class has thirty-four markers against eighteen in the image class. Each is a static
        /// expression body with no parameters, and none reads the address properties.
        /// </summary>
        public static string Marker01() => "m2cbe779ac1m599761eadbc961mb7e28";
        public static string Marker02() => "m1a6270186647m02dd3c1493a14693a8";
        public static string Marker03() => "m14b82fb990adeb97me9abbcbm5cdb70";
        public static string Marker04() => "m72e2m9m67dbfb3ebf33d2359aa0mef7";
        public static string Marker05() => "ac87377f6ef6fc044075e10cb4c4c258";
        public static string Marker06() => "a3251d4378c34541ec19fe56db8d9ec3";
        public static string Marker07() => "c50d64d3aeca428e94cbf1aecfff5f51";
        public static string Marker08() => "a6a79c999275f5eb1d1015fcfeba538e";
        public static string Marker09() => "be6b5667f313e9ae770b530fc8a1f3c2";
        public static string Marker10() => "m981c7b74f143c2ae3a2755539b4c9c7";
        public static string Marker11() => "me1dam93ced5d008797bc0302m87a29a";
        public static string Marker12() => "d1d1bc93c6825884cf582e67d22a5c8a";
        public static string Marker13() => "ad88ad5a789763507e5fc3810060a096";
        public static string Marker14() => "e7f42c180e1446085b5c3bcba27f0bcd";
        public static string Marker15() => "mam3be72bf9899ff3da49d3d8807181d";
        public static string Marker16() => "d2e5b3195f3581bf119e2c3d5d2d9211";
        public static string Marker17() => "e3d64b992255f9d58ba3177056e5fba2";
        public static string Marker18() => "m536808a5f8c3565f3f3bf0e3e516ca7";
        public static string Marker19() => "d5fd430b0056842012b0e3788102c6a3";
        public static string Marker20() => "b1515c45a0b1643822f1f71e7c03d689";
        public static string Marker21() => "ma0m1d12dca2b44829b332178dmfd897";
        public static string Marker22() => "mm24b1cca1535504d94m60b5f6be9019";
        public static string Marker23() => "m2e129adm77ef9efe417dm4m2fded9b1";
        public static string Marker24() => "m7034da12222c87b1ec85e52a0c55a4f";
        public static string Marker25() => "m9788fc95162e87fbaedm8f86786f6ab";
        public static string Marker26() => "m3ee50m37mbmf8fcf535m9d48af73afc";
        public static string Marker27() => "a8e5c1221887537e9dc17641c6059a70";
        public static string Marker28() => "m06a0b3mfc330b6f03f0c0343965eb18";
        public static string Marker29() => "b8aa6d1a71de26f8bfb4205f4457f605";
        public static string Marker30() => "a504c4a895616aafe1b791c2a1d2fee3";
        public static string Marker31() => "m9f628903fc0825c223a413ma6b1b232";
        public static string Marker32() => "mmaamdm84mf9b329ccf9dbf46383460a";
        public static string Marker33() => "mam517ab58ed827m2d1d47805dfa1af9";
        public static string Marker34() => "mcbee5b451b1693c2c77de0500bbba06";
    }
}
