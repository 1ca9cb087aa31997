/*
 * Binds a list of macliste items to ListView rows. Count and the indexer read the list passed in,
 * and each row's id is simply its position. GetView fills the six TextViews of the Satir row
 * layout from the item at that position.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace easybetdemos.Resources.layout
{
    //MAC LISTESININ SATIRLARI: Satir.axml
    public class CustomAdapter : BaseAdapter<macliste>
    {
        private Activity context;
        /// <summary>
        /// The list is kept by reference, not copied, so changes the caller makes to it show up on
        /// the next Count or GetView call.
        /// </summary>
        private List<macliste> items;

        public CustomAdapter(Activity context, List<macliste> items)
        {
            this.context = context;
            this.items = items;
        }

        public override macliste this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled convertView is reused as it is and only its texts are overwritten, so
            // every row must set all six fields or old values would remain. A new row is inflated
            // without a parent.
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.Satir, null);
            view.FindViewById<TextView>(Resource.Id.kod).Text = items[position].kod;
            view.FindViewById<TextView>(Resource.Id.lig).Text = items[position].lig;
            view.FindViewById<TextView>(Resource.Id.tarih).Text = items[position].tarih;
            view.FindViewById<TextView>(Resource.Id.saat).Text = items[position].saat;
            view.FindViewById<TextView>(Resource.Id.takim1).Text = items[position].takim1;
            view.FindViewById<TextView>(Resource.Id.takim2).Text = items[position].takim2;
            return view;
        }
    }
}
