/*
 * Fills a ListView with ticket rows from a list of clsDatiDevice.TicketInElenco, showing date,
 * code, type and amount, with an edit button on each row. GetView packs each ticket's trimmed
 * code, trimmed type, amount and IDRicezioneTicket into the button's Tag as a semicolon-separated
 * string, and btnEditTicket_OnClick splits that string back to decide what to do. Every tap first
 * stores the fourth field as a long in clsDatiDevice._IDRicezioneTicket. Type "8888" then stores
 * the code and queues the VerTicket8888 command, "URI" only shows a toast, and any other type
 * fills clsDatiDevice.TICKET_ALTRI and starts zalnonixTCKTicketALTRI.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    public class zalnonixTCKElencoCard: BaseAdapter<clsDatiDevice.TicketInElenco>
    {
        // Campi locali
        RelativeLayout rlPanel;            //--> Pannello in oggetto
        /// <summary>
        /// These fields are shared across rows and reassigned on each GetView call, so they only
        /// reference the row bound last.
        /// </summary>
        ImageButton btnEditTicket;
        TextView lblData;
        TextView lblCodice;
        TextView lblTipo;
        TextView lblImporto;

        List<clsDatiDevice.TicketInElenco> items;
        /// <summary>
        /// Used to inflate rows, to show the toast, and to start the next activity from the click
        /// handler.
        /// </summary>
        Activity context;
        public zalnonixTCKElencoCard(Activity context, List<clsDatiDevice.TicketInElenco> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Solo implementata
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override long GetItemId(int position)
        {
            return position;

        }

        /// <summary>
        /// Numero di elementi da visualizzare nella list
        /// </summary>
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Compila ogni riga della lista con i dati del ticket
        /// </summary>
        /// <param name="position"></param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Recupera il singolo elemento della lista
            var item = items[position];

            //Se la riga è da costruire ne eseguo il suo setting
            var setting = false;
            var view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.SingoloTicketElenco, null);
                // Marks the row as new so the resize block runs only for freshly inflated views.
                setting = true;
            }

            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            btnEditTicket = view.FindViewById<ImageButton>(Resource.Id.btnEdit);

            lblData = view.FindViewById<TextView>(Resource.Id.lblData);
            lblCodice = view.FindViewById<TextView>(Resource.Id.lblCodice);
            lblTipo = view.FindViewById<TextView>(Resource.Id.lblTipo);

            lblImporto = view.FindViewById<TextView>(Resource.Id.lblImporto);

            if (setting == true)
            {
                rlPanel = clsResize.rPanelChild(rlPanel);
                btnEditTicket = clsResize.rImageButton(btnEditTicket);

                lblData = clsResize.rTextView(lblData);
                lblCodice = clsResize.rTextView(lblCodice);
                lblTipo = clsResize.rTextView(lblTipo);
                lblImporto = clsResize.rTextView(lblImporto);
            }

            // Date and amount text follow the device's current culture, and ToString("C") adds
            // that culture's currency symbol.
            lblData.Text = item.Data.ToShortDateString();
            lblCodice.Text = item.Codice;
            lblTipo.Text = item.Tipo;
            lblImporto.Text = item.Importo.ToString("C");

            //Se attivo l'evento assume i valori personel
            btnEditTicket.Click -= btnEditTicket_OnClick;
            // Removing the handler just before adding it leaves a recycled button with a single
            // subscription, so one tap runs the handler once.
            btnEditTicket.Click += btnEditTicket_OnClick;
            // Example: Codice " A1 ", Tipo "8888", Importo 5 and IDRicezioneTicket 42 give the tag
            // "A1;8888;5;42". Codice and Tipo must be non-null for Trim and must not contain ';',
            // or the handler would read fields from the wrong positions.
            btnEditTicket.Tag = (item.Codice.Trim() + ";" + item.Tipo.Trim() + ";" + item.Importo.ToString() + ";" + item.IDRicezioneTicket.ToString());

            // Visibility is reset to Visible first because a recycled row may have been hidden for
            // a URI ticket.
            btnEditTicket.Visibility = ViewStates.Visible;
            if (item.Tipo.Trim() == "URI") btnEditTicket.Visibility = ViewStates.Invisible;

            //Renderizza la view da del singolo Item
            return view;
        }

        /// <summary>
        /// Evento su tap del pulsante di modifica ticket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        protected void btnEditTicket_OnClick(object sender, EventArgs eventArgs)
        {
            string[] stringhe;

            // Everything comes from the tapped button's Tag, so the handler acts on whichever row
            // that button belongs to.
            string item = (string)((ImageButton)sender).Tag;
            stringhe = item.Split(';');

            // The fourth field is parsed and stored for every type, URI included, before the
            // switch runs.
            clsDatiDevice._IDRicezioneTicket = Convert.ToInt64(stringhe[3]);
            // The comparison is exact against the type text, which was trimmed when the tag was
            // built.
            switch (stringhe[1])
            {
                case "8888":
                    clsDatiDevice.CodiceTicket = stringhe[0].Trim();
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.VerTicket8888, context);
                    break;
                // URI rows hide their button, so this branch only shows a toast on the UI thread
                // if a tap arrives anyway.
                case "URI":
                    context.RunOnUiThread(() => 
                    {
                        Toast.MakeText(context, "Impossibile modificare i ticket di tipo URI", ToastLength.Long).Show();
                    });
                    break;
                default:
                    clsDatiDevice.TICKET_ALTRI.TXID = stringhe[0].Trim();
                    clsDatiDevice.TICKET_ALTRI.IDProvenienza = 0;
                    // The amount was written with the current culture's ToString and is read back
                    // with Convert.ToDecimal under the current culture, so the two match as long
                    // as the culture does not change.
                    clsDatiDevice.TICKET_ALTRI.MNImporto = Convert.ToDecimal(stringhe[2]);
                    clsDatiDevice.TXString = stringhe[1];
                    // TICKET_ALTRI and TXString are set before the activity starts, so they
                    // already hold this ticket's values when it opens.
                    context.StartActivity(typeof(zalnonixTCKTicketALTRI));
                    break;
            }
        }

        public override clsDatiDevice.TicketInElenco this[int position]
        {
            get { return items[position]; }
        }
    }
}
