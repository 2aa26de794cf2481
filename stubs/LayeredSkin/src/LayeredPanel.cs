/*
 * Stand-in for LayeredSkin.Controls.LayeredPanel: a LayeredBaseControl used as a container of
 * child controls and DUI controls; it draws nothing more than its base.
 */
namespace LayeredSkin.Controls
{
    public class LayeredPanel : LayeredBaseControl
    {
    }
}
