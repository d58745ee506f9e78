/*
 * Gives typed access to the framework's embedded bitmaps. Every property looks its image up by
 * name in one shared ResourceManager and casts the result to Bitmap. Nothing is cached here, so
 * each read of a property goes back to the manager. The name passed to GetObject is the key in the
 * resources, not the property name, and the two must match by hand.
 */
using System.Drawing;
using System.Resources;

namespace BraraTia.SoundMaker.Framework.Resources
{
    /// <summary>
    /// The framework's images.
    /// </summary>
    public static class ImageResource
    {
        /// <summary>
        /// The base name passed here has to match the embedded resource's full name in this
        /// assembly. If it does not, the lookups fail with MissingManifestResourceException when
        /// the first property is read, not when the class is loaded.
        /// </summary>
        private static readonly ResourceManager Manager =
            new ResourceManager("BraraTia.SoundMaker.Framework.Resources.ImageResource", typeof(ImageResource).Assembly);

        /// <summary>The image BitmapIconBank.</summary>
        public static Bitmap BitmapIconBank
        {
            // GetObject with no culture argument uses the current UI culture and falls back to the
            // neutral resources.
            get { return (Bitmap)Manager.GetObject("BitmapIconBank"); }
        }

        /// <summary>The image BitmapIconEffectWindow.</summary>
        public static Bitmap BitmapIconEffectWindow
        {
            // A name missing from the resources makes GetObject return null, and the cast then
            // yields null instead of throwing. Callers see a null image rather than an error.
            get { return (Bitmap)Manager.GetObject("BitmapIconEffectWindow"); }
        }

        /// <summary>The image BitmapIconGroup.</summary>
        public static Bitmap BitmapIconGroup
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconGroup"); }
        }

        /// <summary>The image BitmapIconInstrument.</summary>
        public static Bitmap BitmapIconInstrument
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconInstrument"); }
        }

        /// <summary>The image BitmapIconLampOff.</summary>
        public static Bitmap BitmapIconLampOff
        {
            // Lamp off and lamp on are separate entries, so a caller switches images by choosing
            // the property, not by changing one bitmap.
            get { return (Bitmap)Manager.GetObject("BitmapIconLampOff"); }
        }

        /// <summary>The image BitmapIconLampOn.</summary>
        public static Bitmap BitmapIconLampOn
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconLampOn"); }
        }

        /// <summary>The image BitmapIconPauseSmall.</summary>
        public static Bitmap BitmapIconPauseSmall
        {
            // The small transport icons come in pairs: a plain key and a key with a _Disabled
            // suffix. Each variant is its own resource entry, and both must exist.
            get { return (Bitmap)Manager.GetObject("BitmapIconPauseSmall"); }
        }

        /// <summary>The image BitmapIconPauseSmall_Disabled.</summary>
        public static Bitmap BitmapIconPauseSmall_Disabled
        {
            // If an entry under this name held something other than a bitmap, the cast would throw
            // InvalidCastException.
            get { return (Bitmap)Manager.GetObject("BitmapIconPauseSmall_Disabled"); }
        }

        /// <summary>The image BitmapIconPlaySmall.</summary>
        public static Bitmap BitmapIconPlaySmall
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPlaySmall"); }
        }

        /// <summary>The image BitmapIconPlaySmall_Disabled.</summary>
        public static Bitmap BitmapIconPlaySmall_Disabled
        {
            // Each disabled image is stored as its own bitmap rather than derived from the plain
            // one at run time.
            get { return (Bitmap)Manager.GetObject("BitmapIconPlaySmall_Disabled"); }
        }

        /// <summary>The image BitmapIconPlayer.</summary>
        public static Bitmap BitmapIconPlayer
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPlayer"); }
        }

        /// <summary>The image BitmapIconPreviewBankWindow.</summary>
        public static Bitmap BitmapIconPreviewBankWindow
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPreviewBankWindow"); }
        }

        /// <summary>The image BitmapIconPreviewMute.</summary>
        public static Bitmap BitmapIconPreviewMute
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPreviewMute"); }
        }

        /// <summary>The image BitmapIconPreviewPlayerParamWindow.</summary>
        public static Bitmap BitmapIconPreviewPlayerParamWindow
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPreviewPlayerParamWindow"); }
        }

        /// <summary>The image BitmapIconPreviewPlayerWindow.</summary>
        public static Bitmap BitmapIconPreviewPlayerWindow
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPreviewPlayerWindow"); }
        }

        /// <summary>The image BitmapIconPreviewSoloPlay.</summary>
        public static Bitmap BitmapIconPreviewSoloPlay
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconPreviewSoloPlay"); }
        }

        /// <summary>The image BitmapIconRepeatSmall.</summary>
        public static Bitmap BitmapIconRepeatSmall
        {
            // The repeat icon has three entries (plain, _Disabled and _Selected), one more than
            // the other small icons.
            get { return (Bitmap)Manager.GetObject("BitmapIconRepeatSmall"); }
        }

        /// <summary>The image BitmapIconRepeatSmall_Disabled.</summary>
        public static Bitmap BitmapIconRepeatSmall_Disabled
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconRepeatSmall_Disabled"); }
        }

        /// <summary>The image BitmapIconRepeatSmall_Selected.</summary>
        public static Bitmap BitmapIconRepeatSmall_Selected
        {
            // Selected is a distinct resource key; the selected state is not drawn over the plain
            // image.
            get { return (Bitmap)Manager.GetObject("BitmapIconRepeatSmall_Selected"); }
        }

        /// <summary>The image BitmapIconSeqVariableWindow.</summary>
        public static Bitmap BitmapIconSeqVariableWindow
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconSeqVariableWindow"); }
        }

        /// <summary>The image BitmapIconSequenceSound.</summary>
        public static Bitmap BitmapIconSequenceSound
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconSequenceSound"); }
        }

        /// <summary>The image BitmapIconSequenceSoundSet.</summary>
        public static Bitmap BitmapIconSequenceSoundSet
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconSequenceSoundSet"); }
        }

        /// <summary>The image BitmapIconSoundSet.</summary>
        public static Bitmap BitmapIconSoundSet
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconSoundSet"); }
        }

        /// <summary>The image BitmapIconStateDisabled.</summary>
        public static Bitmap BitmapIconStateDisabled
        {
            // The State entries form a set of five (Disabled, Paused, Playing, Preparing,
            // Stopped). A caller choosing by state must cover all five names.
            get { return (Bitmap)Manager.GetObject("BitmapIconStateDisabled"); }
        }

        /// <summary>The image BitmapIconStatePaused.</summary>
        public static Bitmap BitmapIconStatePaused
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStatePaused"); }
        }

        /// <summary>The image BitmapIconStatePlaying.</summary>
        public static Bitmap BitmapIconStatePlaying
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStatePlaying"); }
        }

        /// <summary>The image BitmapIconStatePreparing.</summary>
        public static Bitmap BitmapIconStatePreparing
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStatePreparing"); }
        }

        /// <summary>The image BitmapIconStateStopped.</summary>
        public static Bitmap BitmapIconStateStopped
        {
            // Like every getter here, this is a fresh lookup on each read; callers that paint
            // often may keep the returned bitmap.
            get { return (Bitmap)Manager.GetObject("BitmapIconStateStopped"); }
        }

        /// <summary>The image BitmapIconStopSmall.</summary>
        public static Bitmap BitmapIconStopSmall
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStopSmall"); }
        }

        /// <summary>The image BitmapIconStopSmall_Disabled.</summary>
        public static Bitmap BitmapIconStopSmall_Disabled
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStopSmall_Disabled"); }
        }

        /// <summary>The image BitmapIconStreamSound.</summary>
        public static Bitmap BitmapIconStreamSound
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconStreamSound"); }
        }

        /// <summary>The image BitmapIconWaveArchive.</summary>
        public static Bitmap BitmapIconWaveArchive
        {
            get { return (Bitmap)Manager.GetObject("BitmapIconWaveArchive"); }
        }

        /// <summary>The image BitmapIconWaveSound.</summary>
        public static Bitmap BitmapIconWaveSound
        {
            // The last entry; a new image needs both an entry in the resources and a property here
            // with the same key.
            get { return (Bitmap)Manager.GetObject("BitmapIconWaveSound"); }
        }
    }
}
