/*
 * Stand-in for the enums of the LayeredSkin library, with the member names SYSAFEN uses.
 * TextShowModes: how a control draws its text; Image draws no text, every other mode draws it
 * plainly (the halo, glow and outline effects of the library are not rebuilt).
 */
namespace LayeredSkin
{
    public enum TextShowModes
    {
        None, Halo, Ordinary, TextWithShadow, Text, Hollow, TextAndImage, Real, Outline, Original,
        HaloText, Auto, Normal, Image, Glow, Drawing, BorderText
    }

    /// <summary>Corner of a drop-down where its resize grip sits.</summary>
    public enum ResizeGridLocation { BottomRight }
}

namespace LayeredSkin.Controls
{
    /// <summary>Mouse state of a button: the image it draws follows it.</summary>
    public enum ControlStates { Normal, Hover, Pressed }

    /// <summary>Direction in which a list box lays out and scrolls its items.</summary>
    public enum ListOrientation { Vertical, Horizontal, RightToLeft }
}

namespace LayeredSkin.Forms
{
    /// <summary>Whole: a drag anywhere on the form moves it; None: the form does not move.</summary>
    public enum MoveModes { Whole, None }
}

namespace LayeredSkin.DirectUI
{
    /// <summary>Mouse state of a DUI control (DuiComboBox): the image it draws follows it.</summary>
    public enum ControlStates { Normal, Hover, Pressed }
}
