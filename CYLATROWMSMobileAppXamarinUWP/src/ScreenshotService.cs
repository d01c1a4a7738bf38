/*
 * Captures a Xamarin.Forms view as raw pixels. It renders the view's native UWP container into a
 * RenderTargetBitmap and returns the bytes with pixel width and height. Anything that is not a
 * Forms View yields null.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media.Imaging;
using Xamarin.Forms.Platform.UWP;
using Xam = Xamarin.Forms;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class ScreenshotService : CYLATRO.WMS.MobileApp.Service.IScreenshotService
    {
        public async Task<Tuple<byte[], int, int>> CaptureAsync(object element)
        {
            if (element is Xam.View view)
            {
                var xamarinRenderer = Platform.GetRenderer(view);
                // Lays the view out at its current bounds before it is rendered.
                view.Layout(view.Bounds);

                var uwpItem = xamarinRenderer.ContainerElement;

                var rtb = new RenderTargetBitmap();
                await rtb.RenderAsync(uwpItem); 
                
                // The bytes are BGRA, four per pixel, so the array length is width × height × 4.
                return new Tuple<byte[], int, int>((await rtb.GetPixelsAsync()).ToArray(), rtb.PixelWidth, rtb.PixelHeight);
            }
            
            return null;
        }
    }
}
