/*
 * Android effect registered as ShadowEffect. When attached, it copies the radius, X/Y offsets and
 * colour from the shared ShadowEffect on the element onto the native TextView's shadow layer.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System;
using Almetec.Droid.CustomRenders;
using Android.Widget;
using System.Linq;

[assembly: ExportEffect(typeof(LabelShadowEffect), "ShadowEffect")]
namespace Almetec.Droid.CustomRenders
{

    public class LabelShadowEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                // If the control is not a TextView, control is null and SetShadowLayer throws; the
                // catch below only logs the message.
                var control = Control as TextView;
                // Only the first ShadowEffect in the element's effects list is read; when none
                // exists, nothing changes.
                Almetec.CustomRenders.ShadowEffect effect = (Almetec.CustomRenders.ShadowEffect)Element.Effects.FirstOrDefault(e => e is Almetec.CustomRenders.ShadowEffect);

                if (effect != null)
                {
                    var radius = effect.Radius;
                    var distanceX = effect.DistanceX;
                    var distanceY = effect.DistanceY;
                    var color = effect.Color.ToAndroid();
                    control.SetShadowLayer(radius, distanceX, distanceY, color);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot set property on attached control. Error: {0}", ex.Message);
            }
        }

        protected override void OnDetached()
        {
        }
    }
}
