/*
 * Sizes views and text in proportion to the current screen width held in Constante. Control
 * matches the view's layout-params type to an overload. Each overload sets width to LARGEUR_ECRAN
 * divided by one ratio and height to that width divided by another. Views with other layout-params
 * types are left unchanged. The Texte overloads rescale font sizes from a base screen width to the
 * current one, either from the view's current pixel size or from a given size in inches.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Widget;
using Android.Text;
using Android.Provider;

namespace BeldeLio.Android.UI.Classes
{
    public class Redimensionnement
    {
        /// <summary>
        /// Example: screen width 720, screen-to-control ratio 2 and width-to-height ratio 1.5 give
        /// 360 by 240 pixels. A zero ratio throws DivideByZeroException.
        /// </summary>
        public static void Control(View __view, decimal __rapportLargeurEcranLargeurControl, decimal __rapportLargeurHauteurControl)
        {
            if (__view.LayoutParameters is RelativeLayout.LayoutParams)
            {
                RelativeLayout.LayoutParams parametres = __view.LayoutParameters as RelativeLayout.LayoutParams;

                // Assigning LayoutParameters back is what makes the view request a new layout with
                // the changed size.
                __view.LayoutParameters = RedimensionnementLayoutParameters(parametres, __rapportLargeurEcranLargeurControl, __rapportLargeurHauteurControl);
            }
            else if (__view.LayoutParameters is LinearLayout.LayoutParams)
            {
                LinearLayout.LayoutParams parametres = __view.LayoutParameters as LinearLayout.LayoutParams;

                __view.LayoutParameters = RedimensionnementLayoutParameters(parametres, __rapportLargeurEcranLargeurControl, __rapportLargeurHauteurControl);
            }
            else if (__view.LayoutParameters is FrameLayout.LayoutParams)
            {
                FrameLayout.LayoutParams parametres = __view.LayoutParameters as FrameLayout.LayoutParams;

                __view.LayoutParameters = RedimensionnementLayoutParameters(parametres, __rapportLargeurEcranLargeurControl, __rapportLargeurHauteurControl);
            }
        }

        /// <summary>
        /// Sets only the width, leaving the height as it was; the decimal is rounded by
        /// Convert.ToInt32.
        /// </summary>
        public static void ControlVideo(View __view, decimal __largeurControl)
        {
            if (__view.LayoutParameters is FrameLayout.LayoutParams)
            {
                FrameLayout.LayoutParams parametres = __view.LayoutParameters as FrameLayout.LayoutParams;

                parametres.Width = Convert.ToInt32(__largeurControl);

                __view.LayoutParameters = parametres;
            }
        }

        private static RelativeLayout.LayoutParams RedimensionnementLayoutParameters(RelativeLayout.LayoutParams __parametres, decimal __rapportLargeurEcranLargeurControl, decimal __rapportLargeurHauteurControl)
        {
            // Convert.ToInt32 rounds to nearest with ties to even, so 1080 / 7 = 154.28 gives 154.
            __parametres.Width = Convert.ToInt32(Constante.LARGEUR_ECRAN / __rapportLargeurEcranLargeurControl);
            // Height is computed from the already rounded width. So 154 / 1.5 = 102.67 gives 103.
            __parametres.Height = Convert.ToInt32(__parametres.Width / __rapportLargeurHauteurControl);
            return __parametres;
        }

        private static FrameLayout.LayoutParams RedimensionnementLayoutParameters(FrameLayout.LayoutParams __parametres, decimal __rapportLargeurEcranLargeurControl, decimal __rapportLargeurHauteurControl)
        {
            __parametres.Width = Convert.ToInt32(Constante.LARGEUR_ECRAN / __rapportLargeurEcranLargeurControl);
            __parametres.Height = Convert.ToInt32(__parametres.Width / __rapportLargeurHauteurControl);
            return __parametres;
        }

        private static LinearLayout.LayoutParams RedimensionnementLayoutParameters(LinearLayout.LayoutParams __parametres, decimal __rapportLargeurEcranLargeurControl, decimal __rapportLargeurHauteurControl)
        {
            __parametres.Width = Convert.ToInt32(Constante.LARGEUR_ECRAN / __rapportLargeurEcranLargeurControl);
            __parametres.Height = Convert.ToInt32(__parametres.Width / __rapportLargeurHauteurControl);
            return __parametres;
        }

        /// <summary>
        /// Gives the same width (index 0) and height (index 1) that Control would set, without
        /// touching any view.
        /// </summary>
        public static int[] DimensionsView(decimal __rapportLargeurEcranLargeurControl, decimal __rapportLargeurHauteurControl)
        {
            var parametres = new int[2];

            parametres[0] = Convert.ToInt32(Constante.LARGEUR_ECRAN / __rapportLargeurEcranLargeurControl);
            parametres[1] = Convert.ToInt32(parametres[0] / __rapportLargeurHauteurControl);
            return parametres;
        }

        #region Texte

        /// <summary>
        /// Reads the current size in pixels, so each call compounds the scale. Size 20 with base
        /// width 320 and screen width 640 gives 40 pixels.
        /// </summary>
        public static void Texte(EditText __editText)
        {
            decimal taille = (decimal)__editText.TextSize;
            float tailleTemp = (float)(taille / Constante.LARGEUR_ECRAN_DE_BASE * Constante.LARGEUR_ECRAN);

            __editText.SetTextSize(ComplexUnitType.Px, tailleTemp);
        }

        public static void Texte(TextView __textView)
        {
            // Same compounding pixel rescale as the EditText overload: the current size is read
            // each call.
            decimal taille = (decimal)__textView.TextSize;
            float tailleTemp = (float)(taille / Constante.LARGEUR_ECRAN_DE_BASE * Constante.LARGEUR_ECRAN);

            __textView.SetTextSize(ComplexUnitType.Px, tailleTemp);
        }

        public static void Texte(EditText __editText, decimal __taillePolice)
        {
            // The size is given in inches and scales with the screen's physical width: divide by
            // the base width in inches, then multiply by the current width in inches. Example:
            // size 0.1, base 320 px at 160 xdpi (2 in), current 640 px at 320 xdpi (2 in) gives
            // 0.1 in. A zero xdpi throws DivideByZeroException.
            float tailleTemp = (float)(__taillePolice / (Constante.LARGEUR_ECRAN_DE_BASE / Constante.METRICS_DENSITY_XDPI_DE_BASE) * (Constante.LARGEUR_ECRAN / (decimal)(float)Constante.METRICS_DENSITY_XDPI));

            __editText.SetTextSize(ComplexUnitType.In, tailleTemp);
        }

        public static void Texte(TextView __textView, decimal __taillePolice)
        {
            // Same inch-based formula as the EditText overload, applied to a TextView.
            float tailleTemp = (float)(__taillePolice / (Constante.LARGEUR_ECRAN_DE_BASE / Constante.METRICS_DENSITY_XDPI_DE_BASE) * (Constante.LARGEUR_ECRAN / (decimal)(float)Constante.METRICS_DENSITY_XDPI));

            __textView.SetTextSize(ComplexUnitType.In, tailleTemp);
        }

        public static void Texte(Button __bouton, decimal __taillePolice)
        {
            // Same inch-based formula, applied to a Button.
            float tailleTemp = (float)(__taillePolice / (Constante.LARGEUR_ECRAN_DE_BASE / Constante.METRICS_DENSITY_XDPI_DE_BASE) * (Constante.LARGEUR_ECRAN / (decimal)(float)Constante.METRICS_DENSITY_XDPI));

            __bouton.SetTextSize(ComplexUnitType.In, tailleTemp);
        }

        #endregion
    }
}
