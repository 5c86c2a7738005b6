/*
 * Builds prefab files from a template and five address/name pairs entered in the window. On the
 * button click, button1_Click reads porteModele.vmf once through lire_fichier and checks each pair
 * in order. For each filled address it writes one .vmf with the template's placeholders filled in,
 * using ecrire_config. It also builds a keyed text block for all five gates, which is written last
 * as a .txt file. textBox13 supplies the base name of every output file, and the TextChanged
 * handlers only mirror the gate being edited into two preview labels.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;



namespace GateCreator
{
    /// <summary>
    /// Logique d'interaction pour Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {

        public Window1()
        {
            // InitializeComponent must run first because it creates labGate and labSymbole; both
            // stay blank until an address or name box is edited.
            InitializeComponent();
            labGate.Content = "";
            labSymbole.Content = "";
        }
        
        /// <summary>
        /// Reads the template from the working directory. On any failure it shows a message and
        /// returns null, so that callers stop.
        /// </summary>
        public static string lire_fichier()
        {
            // The whole template is read as one string; any exception, not only a missing file,
            // ends in the catch and yields null.
            string lecture = "";

            try
            {
                StreamReader sr = new StreamReader("porteModele.vmf");
                lecture = sr.ReadToEnd();
                sr.Close();
            }
            catch
            {
                lecture = null;
                MessageBox.Show("Error : porteModele.vmf don't exist, can't create a prefab...");
            }
            return lecture;
        }
        

        /// <summary>
        /// Overwrites any existing file called nom. A failed write shows a message naming the file.
        /// </summary>
        public static void ecrire_config(string contenu, string nom)
        {
            string copie = contenu;  //Je pr?f?re utiliser une copie, au cas ou.

            try
            {
                StreamWriter sw = new StreamWriter(nom);
                sw.Write(copie); //Notre fameux texte qu'on ?crit dans le document texte.
                sw.Close();
            }
            catch (Exception) { MessageBox.Show("Error : can't write " + nom + "..."); }
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void textBox13_TextChanged(object sender, TextChangedEventArgs e)
        {

        }



        private void button1_Click(object sender, RoutedEventArgs e)
        {
            string fichier = lire_fichier(); //modele de porte original
            if (fichier == null) return; // lire_fichier has shown the message; nothing is written.

            // fich opens with the info block header; its closing brace is added after the loop, so
            // every gate's entries sit inside it.
            string fich = "info\r\n{\r\n\r\n"; //nouveau fichier avec toutes les portes a la suite

            // textBox13 gives the base name of every output: for "base", gate 2 writes
            // base_gate_2.vmf and the summary goes to base.txt.
            string file = textBox13.Text;
            

            TextBox[] p =  new TextBox[5]; //creation d'un tableau pour les addresses des gates
            p[0] = textBox1;
            p[1] = textBox2;
            p[2] = textBox3;
            p[3] = textBox4;
            p[4] = textBox5;
            

            TextBox[] pl = new TextBox[5]; //creation d'un tableau pour les noms des gates
            pl[0] = textBox7;
            pl[1] = textBox8;
            pl[2] = textBox9;
            pl[3] = textBox10;
            pl[4] = textBox11;


            // i runs from 1 to 5 so it can go straight into file names, keys and messages; the
            // arrays use i-1, which pairs textBox1 with textBox7 up to textBox5 with textBox11.
            for(int i=1; i<=5;i++)
            {
                // The address is lowercased once here, so both the .vmf and the .txt entries get
                // the lowercase form.
                string txt = p[i-1].Text.ToLower(); //addresse de la porte
                string planet = pl[i - 1].Text; //nom de la porte
                

                string nom_prefab = file + "_gate_" + i + ".vmf";

                // An address is either empty or exactly six characters. A failure ends the whole
                // run: a 3-letter address in gate 2 returns after gate 1's .vmf is written, and no
                // .txt is produced.
                if (txt.Length != 6 && txt != "") //test adresse
                    { 
                    MessageBox.Show("Address n°" + i + " is invalid.");
                    return;
                }

                // A name is required only when the address is filled; a name with an empty address
                // passes and still appears as that gate's label.
                if (planet.Length == 0 && txt != "")
                { //test nom
                    MessageBox.Show("Planet name n°" + i + " is invalid.");
                    return;
                }

                if (txt != "")
                {
                        // The placeholders are filled from the gate number: for gate 3 the group
                        // id becomes 13 and the background becomes fond_stargate3, then the
                        // address is inserted.
                        string prefab = fichier.Replace("***IDGROUP***", "" + (10 + i)).Replace("***FOND_STARGATE***", "fond_stargate" + i).Replace("***GATEADDR***", txt.ToLower());
                        ecrire_config(prefab, nom_prefab); //on cree le fichier!
                }

                if (txt != "") //verifier si la porte n'est pas vide, si vide laisser les chevrons vides.
                {
                    // The six-character check above keeps these Substring calls in range: "abcdef"
                    // gives the button value "abcdefh", chev1 to chev6 "a" through "f", and chev7
                    // always "h".
                    fich += "\"address" + i + "_button\"       \t    \"" + txt + "h\"\r\n\"address" + i + "_label\"        \t     \"" + planet + "\"\r\n\"address" + i + "_chev1\" \t   \t\t     \"" + txt.Substring(0, 1) + "\"\r\n\"address" + i + "_chev2\"  \t        \"" + txt.Substring(1, 1) + "\"\r\n\"address" + i + "_chev3\"  \t        \"" + txt.Substring(2, 1) + "\"\r\n\"address" + i + "_chev4\"  \t        \"" + txt.Substring(3, 1) + "\"\r\n\"address" + i + "_chev5\"  \t        \"" + txt.Substring(4, 1) + "\"\r\n\"address" + i + "_chev6\"   \t        \"" + txt.Substring(5, 1) + "\"\r\n\"address" + i + "_chev7\"   \t        \"h\"  \r\n\r\n";
                }
                else
                {
                        // Empty gates keep all their keys, so the block always lists five gates,
                        // with empty button and chevron values and the typed name, if any, as the
                        // label.
                        fich += "\"address" + i + "_button\"       \t    \"" + txt + "\"\r\n\"address" + i + "_label\"        \t     \"" + planet + "\"\r\n\"address" + i + "_chev1\" \t   \t\t     \"\"\r\n\"address" + i + "_chev2\"  \t        \"\"\r\n\"address" + i + "_chev3\"  \t        \"\"\r\n\"address" + i + "_chev4\"  \t        \"\"\r\n\"address" + i + "_chev5\"  \t        \"\"\r\n\"address" + i + "_chev6\"   \t        \"\"\r\n\"address" + i + "_chev7\"   \t        \"\"  \r\n\r\n";
                    }

            }

            fich += "\r\n\r\n}";

            // Reached only when all five gates passed the checks.
            ecrire_config(fich, file + ".txt"); //on cree le fichier!
        }

        /// <summary>
        /// An address box and its matching name box both update the same two preview labels with
        /// that gate's number, name and address; any exception is swallowed.
        /// </summary>
        private void textBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 1 : " + textBox7.Text;
                labSymbole.Content = textBox1.Text;
            }
            catch
            {

            }

        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 2 : " + textBox8.Text;
                labSymbole.Content = textBox2.Text;
            }
            catch
            {

            }
        }

        private void textBox3_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 3 : " + textBox9.Text;
                labSymbole.Content = textBox3.Text;
            }
            catch
            {

            }
        }

        private void textBox4_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 4 : " + textBox10.Text;
                labSymbole.Content = textBox4.Text;
            }
            catch
            {

            }
        }

        private void textBox5_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 5 : " + textBox11.Text;
                labSymbole.Content = textBox5.Text;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Name-box counterpart of textBox1_TextChanged; the two handlers for a gate set the labels
        /// identically.
        /// </summary>
        private void textBox7_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 1 : " + textBox7.Text;
                labSymbole.Content = textBox1.Text;
            }
            catch
            {

            }
        }

        private void textBox8_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 2 : " + textBox8.Text;
                labSymbole.Content = textBox2.Text;
            }
            catch
            {

            }
        }

        private void textBox9_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 3 : " + textBox9.Text;
                labSymbole.Content = textBox3.Text;
            }
            catch
            {

            }
        }

        private void textBox10_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 4 : " + textBox10.Text;
                labSymbole.Content = textBox4.Text;
            }
            catch
            {

            }
        }

        /// <summary>
        /// textBox5 and textBox11 are gate 5, matching index 4 in button1_Click's arrays.
        /// </summary>
        private void textBox11_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                labGate.Content = "Gate 5 : " + textBox11.Text;
                labSymbole.Content = textBox5.Text;
            }
            catch
            {

            }
        }
    }
}
