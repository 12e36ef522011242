/*
 * Routing effect resolved by the "Almetec.LabelShadowEffect" id, carrying shadow radius, color and
 * X/Y offset.
 */
using Xamarin.Forms;

namespace Almetec.CustomRenders
{
    public class ShadowEffect : RoutingEffect
    {
        public float Radius { get; set; }
        public Color Color { get; set; }
        public float DistanceX { get; set; }
        public float DistanceY { get; set; }

        public ShadowEffect() : base("Almetec.LabelShadowEffect")
        {
        }
    }
}
