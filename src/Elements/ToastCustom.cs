/*
 * Shared feedback helpers for activities: a centered custom toast, a download dialog, progress
 * dialogs and single-button message dialogs. downloadRows ties them together. It shows
 * progressSpinner and starts runDownloadData as a 30-second watchdog. It runs the caller's work on
 * a background Task, then returns to the UI thread through RunOnUiThread to dismiss the spinner
 * and show results or a dialog. The watchdog and the download share only the progress dialog. The
 * watchdog stops waiting as soon as the dialog is no longer showing. Most dialogs are built from
 * dialog_content_title and play VibratorAndSound click feedback before closing.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Google.Android.Material.Color;
using Google.Android.Material.Snackbar;
using Java.Util.Regex;
using IxmeTra.Models;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static IxmeTra.Elements.ValueStatic;

namespace IxmeTra.Elements
{
    public class ToastCustom
    {
        public int TaskId
        {
            get; private set;
        }

        /// <summary>
        /// Inflates the toast layout and puts the message in its text view. isLong picks the Long
        /// or Short duration.
        /// </summary>
        public static void toast(Activity context, string message, bool isLong)
        {
            View layout = context.LayoutInflater.Inflate(Resource.Layout.toast, null);
            TextView custom_toast_message = layout.FindViewById<TextView>(Resource.Id.toast_text);
            custom_toast_message.fontColumnDetails();
            custom_toast_message.Text = message;
            Toast toast = new Toast(context);
            if (isLong)
            {
                toast.Duration = ToastLength.Long;
            }
            else
            {
                toast.Duration = ToastLength.Short;
            }
            // Center gravity with zero x and y offsets places the toast in the middle of the
            // screen.
            toast.SetGravity(GravityFlags.Center, 0, 0);
            toast.View = layout;
            toast.Show();
        }

        /// <summary>
        /// featureId is passed to RequestWindowFeature as a window feature flag. Call this before
        /// SetContentView, because a feature requested afterwards throws.
        /// </summary>
        public static Dialog dialogDownload(Activity context, int featureId)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature(featureId);
            dialog.SetContentView(Resource.Layout.dialog_routine);
            // Not cancelable, so the back button cannot close it; the caller must dismiss the
            // returned dialog.
            dialog.SetCancelable(false);
            ImageView information_img = dialog.FindViewById<ImageView>(Resource.Id.information_img);
            // The shake animation starts on the information icon each time this dialog is built.
            information_img.StartAnimation(AnimationUtils.LoadAnimation(context, Resource.Animation.shake));
            return dialog;
        }

        /// <summary>
        /// Returns the dialog without showing it, so the caller must call Show. Progress and Max
        /// only matter for the horizontal style.
        /// </summary>
        [Obsolete]
        public static ProgressDialog progressSpinner(Activity context)
        {
            ProgressDialog progress = new ProgressDialog(context);
            progress.SetCancelable(false);
            progress.SetMessage("جاري تحميل البيانات ...");
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.Progress = 0;
            progress.Max = 100;
            return progress;
        }

        /// <summary>
        /// Same setup as progressSpinner but with a bar; callers move Progress between 0 and Max
        /// 100.
        /// </summary>
        [Obsolete]
        public static ProgressDialog progressHorizontal(Activity context)
        {
            ProgressDialog progress = new ProgressDialog(context);
            progress.SetCancelable(false);
            progress.SetMessage("جاري تحميل البيانات ...");
            progress.SetProgressStyle(ProgressDialogStyle.Horizontal);
            progress.Progress = 0;
            progress.Max = 100;
            return progress;
        }

        /// <summary>
        /// A short toast with a fixed no-data message.
        /// </summary>
        public static void toastNoData(Activity context)
        {
            toast(context, "لا يوجد بيانات", false);
        }

        /// <summary>
        /// Shows an indefinite snackbar about the failed load with one action button. Both tapping
        /// the action and the snackbar view detaching finish the activity, so the screen closes
        /// however the snackbar goes away.
        /// </summary>
        private static void snackbar(Activity context)
        {
            // Anchored on the focused view, else on the content view when nothing has focus.
            Snackbar snackbar = Snackbar.Make(context.CurrentFocus ?? context.FindViewById(Android.Resource.Id.Content), "فشل التحميل...\nالرجاء الإتصال بالإنترنت", Snackbar.LengthIndefinite);
            snackbar.SetAction("موافق", (v) =>
            {
                context.Finish();
            });
            // Detaching happens when the snackbar is dismissed or its window goes away, which
            // covers a swipe as well as the action.
            snackbar.View.ViewDetachedFromWindow += (c, e) =>
            {
                context.Finish();
            };
            snackbar.View.SetBackgroundResource(Resource.Drawable.drawable_background_succes);
            // The action color is set here and again directly on the action text view below,
            // together with its size.
            snackbar.SetActionTextColor((int)Color.ParseColor("#ffc4dcff"));

            // snackbar_text and snackbar_action are the Material library's ids for the message and
            // action views inside the snackbar layout.
            TextView textMain = snackbar.View.FindViewById<TextView>(Resource.Id.snackbar_text);
            textMain.SetBackgroundResource(Resource.Drawable.drawable_text_snackbar);
            textMain.SetTextSize(ComplexUnitType.Dip, 18);
            textMain.fontColumnDetails();


            TextView textAction = snackbar.View.FindViewById<TextView>(Resource.Id.snackbar_action);
            textAction.SetTextColor(Color.ParseColor("#ffc4dcff"));
            textAction.SetTextSize(ComplexUnitType.Dip, 22);
            textAction.fontColumnDetails();

            snackbar.Show();
        }

        /// <summary>
        /// Watchdog for a shown progress dialog. It polls once a second for up to maxTime seconds
        /// while the dialog is showing. With maxTime 30 and the dialog still up after 30 ticks, i
        /// is 30, so after a half-second pause the dialog is dismissed, feedback plays and the
        /// failure snackbar appears. If the download dismisses the dialog at second 5, the loop
        /// ends with i = 5 and nothing happens.
        /// </summary>
        public static void runDownloadData(Activity context, ProgressDialog progress, int maxTime)
        {
            // The counter is captured by the task's closure and only that task changes it.
            int i = 0;
            Task.Factory.StartNew(() =>
            {
                while (i < maxTime && progress.IsShowing)
                {
                    Thread.Sleep(1000);
                    ++i;
                }
                // Gives a result that arrives right at the limit another half second to dismiss
                // the dialog before the final check.
                Thread.Sleep(500);
                // Both conditions are needed: the time ran out and the dialog is still up.
                if (i >= maxTime && progress.IsShowing)
                {
                    // The UI calls go back to the main thread.
                    context.RunOnUiThread(() =>
                    {
                        progress.Dismiss();
                        new VibratorAndSound(context).click();
                        snackbar(context);
                    });
                }
            });
        }

        /// <summary>
        /// A download of rows: the progress spinner with runDownloadData's timeout while work runs
        /// on a Task; back on the UI thread the spinner is dismissed, then no rows show
        /// dialogNoFoundData, rows go to show, and an exception on the way (an unreachable service
        /// makes GetJson return text that no parser reads) shows dialogNoNet.
        /// </summary>
        [Obsolete]
        public static void downloadRows<T>(Activity context, Func<List<T>> work, Action<List<T>> show)
        {
            ProgressDialog progress = progressSpinner(context);
            progress.Show();
            // A 30-second timeout; on expiry the watchdog shows the snackbar that finishes the
            // activity.
            runDownloadData(context, progress, 30);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // work runs off the UI thread, so it must not touch views; only the
                    // RunOnUiThread callbacks do.
                    List<T> rows = work();
                    context.RunOnUiThread(() =>
                    {
                        progress.Dismiss();
                        // An empty list opens dialogNoFoundData, whose button also finishes the
                        // activity.
                        if (rows.Count == 0)
                        {
                            dialogNoFoundData(context);
                        }
                        else
                        {
                            show(rows);
                        }
                    });
                }
                catch (Exception)
                {
                    context.RunOnUiThread(() =>
                    {
                        progress.Dismiss();
                        dialogNoNet(context);
                    });
                }
            });
        }

        /// <summary>
        /// A title-less dialog from dialog_content_title with a fixed info title and a
        /// no-connection message. Its single button plays click feedback and dismisses. It stays
        /// cancelable, unlike dialogNoFoundData and dialog.
        /// </summary>
        public static void dialogNoNet(Activity context)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetContentView(Resource.Layout.dialog_content_title);
            TextView txt_title = (TextView)dialog.FindViewById(Resource.Id.dialog_title);
            TextView txt_details = (TextView)dialog.FindViewById(Resource.Id.dialog_content);
            Button btn_next = (Button)dialog.FindViewById(Resource.Id.btn_item_left);
            txt_title.Text = "معلومــــات";
            txt_details.Text = "الهاتف غير متصل بالإنترنت .";
            btn_next.Click += delegate
            {
                new VibratorAndSound(context).click();
                dialog.Dismiss();
            };
            txt_title.fontColumnDetails();
            txt_details.fontColumnDetails();
            btn_next.fontButton();

            dialog.Show();
        }

        /// <summary>
        /// Same layout and button behaviour as dialogNoNet, with a fixed message sending the user
        /// to the settings screen's base-data update and suggesting a restart if the problem
        /// persists.
        /// </summary>
        public static void dialogNoData(Activity context)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetContentView(Resource.Layout.dialog_content_title);
            TextView txt_title = (TextView)dialog.FindViewById(Resource.Id.dialog_title);
            TextView txt_details = (TextView)dialog.FindViewById(Resource.Id.dialog_content);
            Button btn_next = (Button)dialog.FindViewById(Resource.Id.btn_item_left);
            txt_title.Text = "معلومــــات";
            txt_details.Text = "يجب تحميل البيانات الأساسية، عن طريق :-\n\n\" الإعدادات > تحديث البيانات الأساسية \"" +
                "\n\nالرجاء إعادة تشغيل هاتفك إذا استمرت المشكلة .";
            btn_next.Click += delegate
            {
                new VibratorAndSound(context).click();
                dialog.Dismiss();
            };
            txt_title.fontColumnDetails();
            txt_details.fontColumnDetails();
            btn_next.fontButton();

            dialog.Show();
        }

        /// <summary>
        /// Not cancelable. The button dismisses the dialog and then finishes the activity, so the
        /// screen that asked for data closes.
        /// </summary>
        public static void dialogNoFoundData(Activity context)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);
            dialog.SetContentView(Resource.Layout.dialog_content_title);
            TextView txt_title = (TextView)dialog.FindViewById(Resource.Id.dialog_title);
            TextView txt_details = (TextView)dialog.FindViewById(Resource.Id.dialog_content);
            Button btn_next = (Button)dialog.FindViewById(Resource.Id.btn_item_left);
            txt_title.Text = "معلومــــات";
            txt_details.Text = "لا يوجد بيانات\nالرجاء التأكد من صحة البيانات المدخلة، والمحاولة مرة أخرى .";
            btn_next.Click += delegate
            {
                new VibratorAndSound(context).click();
                dialog.Dismiss();
                context.Finish();
            };
            txt_title.fontColumnDetails();
            txt_details.fontColumnDetails();
            btn_next.fontButton();

            dialog.Show();
        }

        /// <summary>
        /// Generic non-cancelable message dialog with a caller-supplied title and details; the
        /// button only plays feedback and dismisses.
        /// </summary>
        public static void dialog(Activity context, string title, string details)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);
            dialog.SetContentView(Resource.Layout.dialog_content_title);
            TextView txt_title = (TextView)dialog.FindViewById(Resource.Id.dialog_title);
            TextView txt_details = (TextView)dialog.FindViewById(Resource.Id.dialog_content);
            Button btn_next = (Button)dialog.FindViewById(Resource.Id.btn_item_left);
            txt_title.Text = title;
            txt_details.Text = details;
            btn_next.Click += delegate
            {
                new VibratorAndSound(context).click();
                dialog.Dismiss();
            };
            txt_title.fontColumnDetails();
            txt_details.fontColumnDetails();
            btn_next.fontButton();
            dialog.Show();
        }
    }
}
