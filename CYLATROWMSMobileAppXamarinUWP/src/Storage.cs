/*
 * Stores app settings in the app-wide local settings container of UWP. Bools, ints and strings are
 * stored directly under their key. Objects are saved as JSON inside a composite value, and
 * LoadObject<T> reads them back through LoadStringFromComposite. Images are not kept in the
 * container: SaveImageAsync writes them as a PNG file that the user picks. The key methods share
 * one namespace, so any key can be listed, read raw or deleted no matter how it was saved.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using CYLATRO.WMS.MobileApp.Service;
using Newtonsoft.Json;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    /// <summary>
    /// Implements a <see cref="IStorage"/> for the UWP to store the data.
    /// </summary>
    public class Storage : IStorage
    {
        /// <summary>
        /// Inner key that SaveObject uses to store the JSON text inside the composite value;
        /// LoadStringFromComposite must read the same key to get it back.
        /// </summary>
        private const string CompositeStringKey = "strVal";
        private readonly ApplicationDataContainer _dataContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Storage"/> class.
        /// </summary>
        public Storage()
        {
            _dataContainer = ApplicationData.Current.LocalSettings;
        }

        /// <summary>
        /// Reads back JSON written by SaveObject, and also accepts a plain string such as one
        /// written by SaveString. A missing key, any other value type, or a composite without the
        /// inner key gives an empty string, which LoadObject&lt;T&gt; turns into null.
        /// </summary>
        private string LoadStringFromComposite(string key)
        {
            if (!_dataContainer.Values.ContainsKey(key))
            {
                return string.Empty;
            }
            var dataValue = _dataContainer.Values[key];

            if (dataValue is string value)
            {
                return value;
            }

            // Composite values come from SaveObject; the cast assumes the inner value is the JSON
            // string it stored.
            if (dataValue is ApplicationDataCompositeValue compositeValue && compositeValue.ContainsKey(CompositeStringKey))
            {
                return (string)compositeValue[CompositeStringKey];
            }

            return string.Empty;
        }

        /// <inheritdoc/>
        public bool LoadBool(string key, bool defaultValue = false)
        {
            if (!_dataContainer.Values.ContainsKey(key))
            {
                return defaultValue;
            }
            // The key must have been written with SaveBool; a value of any other type, such as an
            // int from SaveInt, makes this unboxing cast throw.
            return (bool)_dataContainer.Values[key];
        }

        /// <inheritdoc/>
        public int LoadInt(string key, int defaultValue = 0)
        {
            if (!_dataContainer.Values.ContainsKey(key))
            {
                return defaultValue;
            }
            return (int)_dataContainer.Values[key];
        }

        /// <inheritdoc/>
        public string LoadString(string key, string defaultValue = null)
        {
            if (!_dataContainer.Values.ContainsKey(key))
            {
                // A null default becomes an empty string, so a missing key never yields null here.
                return defaultValue ?? string.Empty;
            }
            return (string)_dataContainer.Values[key];
        }

        /// <inheritdoc/>
        public TInstanceType LoadObject<TInstanceType>(string key) where TInstanceType : class
        {
            var json = LoadStringFromComposite(key);
            // Both a missing key and an empty stored string map to null without calling the
            // deserializer.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<TInstanceType>(json);
        }

        /// <inheritdoc/>
        public object LoadObject(string key)
        {
            // Returns the stored value untouched; for keys written by SaveObject this is the
            // composite container, not the deserialized object.
            if (!_dataContainer.Values.ContainsKey(key))
            {
                return null;
            }
            return _dataContainer.Values[key];
        }

        /// <inheritdoc/>
        public void SaveBool(string key, bool value)
        {
            _dataContainer.Values[key] = value;
        }

        /// <inheritdoc/>
        public void SaveInt(string key, int value)
        {
            _dataContainer.Values[key] = value;
        }

        /// <inheritdoc/>
        public void SaveString(string key, string value)
        {
            _dataContainer.Values[key] = value;
        }

        /// <inheritdoc/>
        public void SaveObject(string key, object value)
        {
            // Null properties are left out of the JSON, so on load those members keep whatever
            // value the target type gives them on construction.
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };

            var json = JsonConvert.SerializeObject(value, Formatting.None, jsonSerializerSettings);
            var composite = new ApplicationDataCompositeValue
            {
                [CompositeStringKey] = json
            };

            _dataContainer.Values[key] = composite;
        }

        /// <inheritdoc/>
        public async Task<bool> SaveImageAsync(byte[] image, uint width, uint height)
        {
            // The user chooses where the file goes; the name and folder are only suggestions.
            var savePicker = new FileSavePicker
            {
                SuggestedStartLocation = PickerLocationId.PicturesLibrary,
                SuggestedFileName = "settings",
                DefaultFileExtension = ".png",
            };

            savePicker.FileTypeChoices.Add(".png", new List<string>() { ".png" });

            var file = await savePicker.PickSaveFileAsync();

            // The picker returns null when the user cancels, which is reported as false and
            // nothing is written.
            if (file is null)
            {
                return false;
            }

            // The stream stays open until the method returns, which is after FlushAsync has
            // written the encoded image.
            using var stream = await file.OpenAsync(FileAccessMode.ReadWrite);
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);

            // image must hold width × height pixels of 4 bytes each in BGRA order, e.g. 100 × 50
            // pixels needs 20,000 bytes. Alpha is ignored, and the current view's logical DPI is
            // used for both axes, so this must run on a thread that has a view.
            encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, width, height, DisplayInformation.GetForCurrentView().LogicalDpi, DisplayInformation.GetForCurrentView().LogicalDpi, image);

            await encoder.FlushAsync();

            return true;
        }

        /// <inheritdoc/>
        public IEnumerable<string> GetAllKeys()
        {
            // Lists keys of every kind of value, including composites from SaveObject.
            return _dataContainer.Values.Keys;
        }

        /// <inheritdoc/>
        public void DeleteKey(string key)
        {
            // Removing a key that does not exist has no effect.
            _dataContainer.Values.Remove(key);
        }
    }
}
