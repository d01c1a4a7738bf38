/*
 * Plays one of four bundled sound effects from Assets/sounds through a single reused MediaElement.
 * PlaySoundAsync only queues the work on the main thread and returns an already completed task, so
 * callers never wait for playback or see its errors. The queued PlaySoundInternalAsync stops any
 * sound still playing, opens the mapped file, switches the element's source to it and starts
 * playback. It logs any failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Utils;
using CYLATRO.WMS.MobileApp.Core;
using Windows.ApplicationModel;
using Windows.Media.Core;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Xamarin.Forms;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class SoundPlayer : ISoundPlayer
    {
        private readonly CYLATRO.MobileApp.Shared.Core.Logging.ILogger _logger;

        private MediaElement _mediaElement;

        /// <summary>
        /// The stream the MediaElement plays from; disposed once the next sound's stream replaces it.
        /// </summary>
        private IRandomAccessStream _stream;

        /// <summary>
        /// Maps each supported sound to its file name inside Assets/sounds; a sound value missing
        /// from this map is logged and skipped.
        /// </summary>
        private readonly Dictionary<SoundPlaySound, string> _files = new Dictionary<SoundPlaySound, string>();

        public SoundPlayer(CYLATRO.MobileApp.Shared.Core.Logging.ILogger logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _files[SoundPlaySound.Success] = "success.mp3";
            _files[SoundPlaySound.Error] = "error.mp3";
            _files[SoundPlaySound.Control] = "control.mp3";
            _files[SoundPlaySound.Ready] = "ready.mp3";
        }

        private async Task PlaySoundInternalAsync(SoundPlaySound sound)
        {
            try
            {
                if (!_files.ContainsKey(sound))
                {
                    _logger.Log("Unknown sound {0}", sound);
                    return;
                }

                // The element is created on first use, on the main thread, and reused afterwards;
                // stopping it first cuts off a sound still playing, so a new request replaces it
                // rather than overlapping it.
                if (_mediaElement == null)
                {
                    _mediaElement = new MediaElement
                    {
                        AudioCategory = AudioCategory.SoundEffects
                    };
                }
                else
                {
                    _mediaElement.Stop();
                }

                var path = _files[sound];
                StorageFolder installDir = await Package.Current.InstalledLocation.GetFolderAsync("Assets");
                StorageFolder folder = await installDir.GetFolderAsync("sounds");
                StorageFile file = await folder.GetFileAsync(path);

                var stream = await file.OpenAsync(FileAccessMode.Read);
                _mediaElement.SetSource(stream, file.ContentType);
                // The old stream is released only after SetSource has moved the element onto the
                // new one; if opening the file throws, the previous stream stays in place.
                _stream?.Dispose();
                _stream = stream;
                _mediaElement.Play();
            }
            catch (Exception exception)
            {
                _logger.Log(exception, "Exception playing sound {0}", sound);
            }
        }

        public Task PlaySoundAsync(SoundPlaySound sound)
        {
            Device.BeginInvokeOnMainThread(() => PlaySoundInternalAsync(sound).FireAndForget());
            return Task.CompletedTask;
        }
    }
}
