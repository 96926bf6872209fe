/*
 * Exposes the program's images as static properties that all call one shared helper, so every
 * image is a 16x16 bitmap with no drawn content.
 */
using System.Drawing;

namespace Selteno.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each one is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A new Bitmap is made on every call and the class keeps no reference to it, so each
        /// caller owns the instance it gets and decides when to dispose it.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(16, 16);

        /// <summary>
        /// These are expression-bodied properties, not cached fields, so two reads of the same name
        /// give two distinct Bitmap objects; code that compares images by reference, or sets one
        /// image on many controls, gets a separate bitmap each time.
        /// </summary>
        internal static Bitmap application_form_add => Blank();
        internal static Bitmap arrow_refresh => Blank();
        internal static Bitmap bullet_arrow_down11 => Blank();
        internal static Bitmap check_box => Blank();
        internal static Bitmap check_box1 => Blank();
        internal static Bitmap check_box_uncheck => Blank();
        internal static Bitmap control_panel_access => Blank();
        internal static Bitmap control_play_blue => Blank();
        internal static Bitmap control_repeat_blue => Blank();
        internal static Bitmap database_save => Blank();
        internal static Bitmap delete => Blank();
        internal static Bitmap download => Blank();
        internal static Bitmap education => Blank();
        internal static Bitmap exclamation => Blank();
        internal static Bitmap file_save_as => Blank();
        internal static Bitmap group => Blank();
        internal static Bitmap group_add => Blank();
        internal static Bitmap group_delete => Blank();
        internal static Bitmap group_edit => Blank();
        internal static Bitmap information => Blank();
        internal static Bitmap key_delete => Blank();
        internal static Bitmap lock_open => Blank();
        internal static Bitmap plus_circle_frame => Blank();
        internal static Bitmap search_accounts => Blank();
        internal static Bitmap sharepoint => Blank();
        internal static Bitmap site_backup_and_restore => Blank();
        internal static Bitmap text_imports => Blank();
        internal static Bitmap time_add => Blank();
        internal static Bitmap time_delete => Blank();
        internal static Bitmap user_edit => Blank();
        internal static Bitmap vcard => Blank();
        internal static Bitmap vcard_add => Blank();
        internal static Bitmap vcard_delete => Blank();
        internal static Bitmap widgets => Blank();
    }
}
