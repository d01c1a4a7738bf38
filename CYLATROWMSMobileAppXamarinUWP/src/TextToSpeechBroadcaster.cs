/*
 * Speaks a text through Windows speech synthesis. The text goes into an SSML template with the
 * current culture's name as language, and one MediaElement, reused across calls, plays the result.
 * UpdateCultureInfo changes the voice used by later calls.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Windows.Media.SpeechSynthesis;
using Xamarin.Forms;
using CYLATRO.MobileApp.Shared.Core.Utils;
using CYLATRO.WMS.MobileApp.Core;
using MediaElement = Windows.UI.Xaml.Controls.MediaElement;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class TextToSpeechBroadcaster : ITextToSpeechBroadcaster
    {
        /// <summary>
        /// {0} takes the culture name and {1} the text, which is read as a cardinal number.
        /// </summary>
        private const string Ssml = @"
<speak version='1.0' xmlns='http://www.w3.org/2001/10/synthesis' xml:lang='{0}'>
<say-as interpret-as='cardinal'>{1}</say-as>
</speak>";

        private MediaElement _mediaElement;
        private VoiceInformation _voice;

        public TextToSpeechBroadcaster()
        {
            _voice = SpeechSynthesizer.DefaultVoice;
        }

        private async Task BroadcastTextToSpeechAsync(string text)
        {

            if (_mediaElement == null)
            {
                _mediaElement = new MediaElement();
            }
            else
            {
                // Stopping the previous playback first means a new text cuts off one still being
                // spoken.
                _mediaElement.Stop();
            }

            using var speechSynthesizer = new SpeechSynthesizer { Voice = _voice };

            var stream = await speechSynthesizer.SynthesizeSsmlToStreamAsync(
                string.Format(Ssml, CultureInfo.CurrentCulture.Name, text));

            _mediaElement.SetSource(stream, stream.ContentType);
            _mediaElement.Play();
        }

        public void BroadcastTextToSpeech(string text)
        {
            // MediaElement is a UI element, so the work is posted to the main thread. The call
            // returns at once and is not awaited.
            Device.BeginInvokeOnMainThread(() =>
            {
                BroadcastTextToSpeechAsync(text).FireAndForget();
            });
        }

        public void UpdateCultureInfo(CultureInfo ci)
        {
            try
            {
                var allVoices = SpeechSynthesizer.AllVoices;

                // An exact language match comes first, then a prefix match; for example, culture
                // "de" finds a "de-DE" voice.
                var currentVoice = allVoices.FirstOrDefault(v => v.Language == ci.Name) ??
                                   allVoices.FirstOrDefault(v => v.Language.StartsWith(ci.Name));

                if (currentVoice is null)
                {
                    return;
                }

                if (_voice == null || !Equals(_voice.Language, currentVoice.Language))
                {
                    _voice = currentVoice;
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
