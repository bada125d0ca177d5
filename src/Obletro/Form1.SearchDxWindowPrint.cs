/*
 * Turns the right-eye (Dx) prescription into product suggestions and runs the rest of the main
 * window: the rotation choice, the product labels, the confirmation popup, dragging, the client
 * name hint, printing and import. searchLentiAllBrandDx clears both result lists and calls
 * searchLentiDx once per brand. Each call fills its list and its two labels (oasys for brand 1,
 * moist for brand 2) and sets an alert string. The label click handlers read that alert string and
 * the p flags to choose between selecting at once and asking through showMessageDx first;
 * yesAlertDx_click then finishes a deferred choice by the number kept in sourceOfAlertDx.
 * selectedBrandDx and selectedProdDx, set by the select methods, are what the print page reads
 * later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NLog;

namespace Obletro
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when a rotation value is clicked in the popup list. A fixed table turns the chosen
        /// value into a drawing point and an angle. For example, choosing "-20" sets pointXDx 150,
        /// pointYDx 135 and angle 50, so the image is turned by -50. A value and its negative get
        /// angles of opposite sign and the same pointYDx.
        /// </summary>
        private void listRotButCorrDx_click(object sender, EventArgs e)
        {
            // The selection is read before the popup is closed. Every exit from this handler sets
            // rotationDxEnabled.
            rotationDxEnabled = true;
            string selectedItem = ((ListBox)sender).SelectedItem.ToString();
            select.Close();
            select.Dispose();

            this.lentRotationDx.Text = selectedItem;

            // The item text must be an integer. It is copied to lentRotationDx before mapping, so
            // the label shows the list value, not the mapped angle.
            int rotation = int.Parse(selectedItem);
            switch (rotation)
            {
                case -40:
                    pointXDx = 160;
                    pointYDx = 105;
                    rotation = 90;
                    break;

                case -30:
                    pointXDx = 155;
                    pointYDx = 120;
                    rotation = 70;
                    break;

                case -20:
                    pointXDx = 150;
                    pointYDx = 135;
                    rotation = 50;
                    break;

                case -10:
                    pointXDx = 135;
                    pointYDx = 145;
                    rotation = 27;
                    break;

                case 0:
                    pointXDx = 110;
                    pointYDx = 150;
                    rotation = 0;
                    break;

                case 10:
                    pointXDx = 85;
                    pointYDx = 145;
                    rotation = -27;
                    break;

                case 20:
                    pointXDx = 75;
                    pointYDx = 135;
                    rotation = -50;
                    break;

                case 30:
                    pointXDx = 65;
                    pointYDx = 120;
                    rotation = -70;
                    break;

                case 40:
                    pointXDx = 60;
                    pointYDx = 105;
                    rotation = -90;
                    break;

                // Any value not in the table is treated like 0: point 110/150 and no rotation.
                default:
                    pointXDx = 110;
                    pointYDx = 150;
                    rotation = 0;
                    break;
            }

            // The negated angle is applied to originalImage, not to the image currently in lentDx,
            // so a new choice replaces the previous rotation instead of adding to it.
            this.lentDx.Image = Utility.RotateImage(originalImage, (-1) * rotation);
            // The point, the label and the image are all set before calculateRotCorrectionDx is
            // called.
            this.calculateRotCorrectionDx();

        }

        /// <summary>
        /// Keyboard version of listRotButCorrDx_click. Only Return commits the highlighted value,
        /// using the same table and steps. Any other key leaves the list open and changes nothing.
        /// </summary>
        private void listRotButCorrDx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                rotationDxEnabled = true;
                string selectedItem = ((ListBox)sender).SelectedItem.ToString();
                select.Close();
                select.Dispose();

                this.lentRotationDx.Text = selectedItem;

                int rotation = int.Parse(selectedItem);
                switch (rotation)
                {
                    case -40:
                        pointXDx = 160;
                        pointYDx = 105;
                        rotation = 90;
                        break;

                    case -30:
                        pointXDx = 155;
                        pointYDx = 120;
                        rotation = 70;
                        break;

                    case -20:
                        pointXDx = 150;
                        pointYDx = 135;
                        rotation = 50;
                        break;

                    case -10:
                        pointXDx = 135;
                        pointYDx = 145;
                        rotation = 27;
                        break;

                    case 0:
                        pointXDx = 110;
                        pointYDx = 150;
                        rotation = 0;
                        break;

                    case 10:
                        pointXDx = 85;
                        pointYDx = 145;
                        rotation = -27;
                        break;

                    case 20:
                        pointXDx = 75;
                        pointYDx = 135;
                        rotation = -50;
                        break;

                    case 30:
                        pointXDx = 65;
                        pointYDx = 120;
                        rotation = -70;
                        break;

                    case 40:
                        pointXDx = 60;
                        pointYDx = 105;
                        rotation = -90;
                        break;

                    default:
                        pointXDx = 110;
                        pointYDx = 150;
                        rotation = 0;
                        break;
                }

                this.lentDx.Image = Utility.RotateImage(originalImage, (-1) * rotation);
                this.calculateRotCorrectionDx();
            }
        }

        private void searchLentiAllBrandDx()
        {
            Application.UseWaitCursor = true;
            // The order and settings buttons are hidden until a product from the new results is
            // selected, and the old results' confirmations and highlights are dropped.
            ordinaDx.Visible = false;
            impostaDx.Visible = false;
            p1Dx = p2Dx = p3Dx = p4Dx = p1DxF = p2DxF = p3DxF = p4DxF = false;
            // The lists are cleared here, not in searchLentiDx, because searchLentiDx only appends
            // and its neighbour branch relies on its own row being at index 0. searchLentiDx
            // catches its own exceptions, so a failed search still reaches the line that turns the
            // wait cursor off.
            this.listProductsDx1.Clear();
            this.listProductsDx2.Clear();
            searchLentiDx(1);
            searchLentiDx(2);
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Searches one brand for the prescription in cilindroFinDx, sferoFinDx and asseFinDx.
        /// Brand 1 writes to listProductsDx1, oasysProd1Dx/2Dx, prd1CountDx, textAlert1Dx and
        /// alert1Dx; any other value writes to the brand 2 set. The status icon is okOK for an
        /// exact match, warning when neighbours or an alternative are offered, and denied when
        /// nothing usable was found.
        /// </summary>
        private void searchLentiDx(int brand)
        {
            logger.Info("Search Dx brand : {0}", brand);
            try
            {
                ordinaDx.Visible = false;
                //clean product
                selectedBrandDx = "";
                selectedProdDx = "";
                if (brand == 1)
                {
                    oasysProd1Dx.Text = "";
                    oasysProd2Dx.Text = "";
                    oasysProd1Dx.BackColor = Color.Transparent;
                    oasysProd2Dx.BackColor = Color.Transparent;
                    textAlert1Dx.Text = "";
                }
                else
                {
                    moistProd1Dx.Text = "";
                    moistProd2Dx.Text = "";
                    moistProd1Dx.BackColor = Color.Transparent;
                    moistProd2Dx.BackColor = Color.Transparent;
                    textAlert2Dx.Text = "";
                }
                selectedBrandDx = "";
                // Parsing uses the current culture, the same one getFormattedResult used to write
                // these fields. A field that does not parse throws into the catch below, so this
                // brand's labels stay cleared.
                double cilindro = Double.Parse(cilindroFinDx.Text);
                double sfero = Double.Parse(sferoFinDx.Text);
                short asse = Int16.Parse(asseFinDx.Text);
                // An axis of 0 is searched as 180.
                if (asse == 0) asse = 180;

                //Verifica di validità
                QueryResult result = Utility.searchLenti(brand, cilindro, sfero, asse, logger);

                // A null result from Utility.searchLenti is reported as an out-of-range
                // sphere/cylinder pair, and nothing is added to the list.
                if (result == null)
                {
                    logger.Info("Non Trovato");
                    if (brand == 1)
                    {
                        prd1CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                        textAlert1Dx.Text = alert1Dx = "La combinazione sfero-cilindro selezionata è fuori range.";
                    }
                    else
                    {
                        prd2CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                        textAlert2Dx.Text = alert2Dx = "La combinazione sfero-cilindro selezionata è fuori range.";
                    }
                }
                else if (result.tipoRiga == 4)
                {
                    // tipoRiga 4: the row is kept in the list, but no label is filled, so nothing
                    // can be selected for this brand.
                    logger.Info("Manca un Parametro");
                    if (brand == 1)
                    {
                        prd1CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                        listProductsDx1.Add(result);
                        textAlert1Dx.Text = alert1Dx = "Il cilindro selezionato non è disponibile.";
                    }
                    else
                    {
                        prd2CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                        listProductsDx2.Add(result);
                        textAlert2Dx.Text = alert2Dx = "Il cilindro selezionato non è disponibile.";
                    }
                }
                else if (result.tipoRiga == 1 && result.attiva == false)
                {
                    // tipoRiga 1 with attiva false: the row matched but is not active, so nearby
                    // axes are offered. The requested row goes in at index 0 and the neighbours at
                    // 1 and 2, which is why the labels read from index 1 on.
                    logger.Info("Asse non disponibile, cerco altro asse");

                    if (brand == 1)
                    {
                        listProductsDx1.Add(result);
                        // searchNeighbours gets the same parameters, with asse already mapped from
                        // 0 to 180.
                        List<QueryResult> assiVicini = Utility.searchNeighbours(brand, cilindro, sfero, asse, logger);

                        int idCaso = result.idCaso;
                        // At most two neighbours remain, so the list ends with one to three
                        // entries.
                        assiVicini = searchMax2(idCaso, assiVicini);

                        //inserimento in lista
                        for (int j = 0; j < assiVicini.Count; j++)
                        {
                            listProductsDx1.Add(assiVicini.ElementAt(j));
                        }

                        // Count 2 means one neighbour, shown in the first label. Count 3 means two
                        // neighbours, shown in both labels. With none, both labels stay empty.
                        if (listProductsDx1.Count == 2)
                            oasysProd1Dx.Text = getFormattedResult(listProductsDx1.ElementAt(1).sfero, listProductsDx1.ElementAt(1).cilindro, listProductsDx1.ElementAt(1).asse);
                        else if (listProductsDx1.Count == 3)
                        {
                            oasysProd1Dx.Text = getFormattedResult(listProductsDx1.ElementAt(1).sfero, listProductsDx1.ElementAt(1).cilindro, listProductsDx1.ElementAt(1).asse);
                            oasysProd2Dx.Text = getFormattedResult(listProductsDx1.ElementAt(2).sfero, listProductsDx1.ElementAt(2).cilindro, listProductsDx1.ElementAt(2).asse);
                        }

                        if (assiVicini.Count != 0)
                        {
                            listProductsDx1.ElementAt(0).alert = "Per l'asse selezionato non è disponibile un prodotto\nspecifico. I prodotti più simili sono :";
                            prd1CountDx.BackgroundImage = Obletro.Properties.Resources.warning;
                            logger.Info("Trovati altri assi");
                            // The click and double-click handlers search alert1Dx for "simili" to
                            // decide whether a choice needs confirming, so this wording is part of
                            // the logic. The alert in the branch below lacks the word, but no
                            // label is filled there anyway.
                            textAlert1Dx.Text = alert1Dx = "Per l'asse selezionato non è disponibile un prodotto corrispondente. I prodotti mostrati sono i più simili alla prescrizione richiesta.";
                        }
                        else
                        {
                            prd1CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                            logger.Info("Non Trovati altri assi");
                            textAlert1Dx.Text = alert1Dx = "Per l'asse selezionato non è disponibile un prodotto corrispondente.";
                        }

                    }
                    else
                    {
                        // Same steps as the brand 1 branch, written to listProductsDx2, the moist
                        // labels and alert2Dx.
                        listProductsDx2.Add(result);

                        List<QueryResult> assiVicini = Utility.searchNeighbours(brand, cilindro, sfero, asse, logger);

                        int idCaso = result.idCaso;
                        assiVicini = searchMax2(idCaso, assiVicini);

                        //inserimento in lista
                        for (int j = 0; j < assiVicini.Count; j++)
                        {
                            listProductsDx2.Add(assiVicini.ElementAt(j));
                        }

                        if (listProductsDx2.Count == 2)
                            moistProd1Dx.Text = getFormattedResult(listProductsDx2.ElementAt(1).sfero, listProductsDx2.ElementAt(1).cilindro, listProductsDx2.ElementAt(1).asse);
                        else if (listProductsDx2.Count == 3)
                        {
                            moistProd1Dx.Text = getFormattedResult(listProductsDx2.ElementAt(1).sfero, listProductsDx2.ElementAt(1).cilindro, listProductsDx2.ElementAt(1).asse);
                            moistProd2Dx.Text = getFormattedResult(listProductsDx2.ElementAt(2).sfero, listProductsDx2.ElementAt(2).cilindro, listProductsDx2.ElementAt(2).asse);
                        }

                        if (assiVicini.Count != 0)
                        {
                            listProductsDx2.ElementAt(0).alert = "Per l'asse selezionato non è disponibile un prodotto\nspecifico. I prodotti più simili sono :";

                            prd2CountDx.BackgroundImage = Obletro.Properties.Resources.warning;
                            logger.Info("Trovati altri assi");
                            textAlert2Dx.Text = alert2Dx = "Per l'asse selezionato non è disponibile un prodotto corrispondente. I prodotti mostrati sono i più simili alla prescrizione richiesta.";
                        }
                        else
                        {
                            prd2CountDx.BackgroundImage = Obletro.Properties.Resources.denied;
                            logger.Info("Non Trovati altri assi");
                            textAlert2Dx.Text = alert2Dx = "Per l'asse selezionato non è disponibile un prodotto corrispondente.";
                        }
                    }
                }
                else if ((result.tipoRiga == 2) || (result.tipoRiga == 3))
                {
                    // tipoRiga 2 or 3: result.risposta becomes the alert text, and no label is
                    // filled, so nothing here can be selected.
                    logger.Info("Prova alternativa");
                    if (brand == 1)
                    {
                        prd1CountDx.BackgroundImage = Obletro.Properties.Resources.warning;
                        listProductsDx1.Add(result);
                        textAlert1Dx.Text = alert1Dx = result.risposta;

                    }
                    else
                    {
                        prd2CountDx.BackgroundImage = Obletro.Properties.Resources.warning;
                        listProductsDx2.Add(result);
                        textAlert2Dx.Text = alert2Dx = result.risposta;
                    }
                }
                else if (result.tipoRiga == 1 && result.attiva == true)
                {
                    // Exact match: only the first label is filled, with the found row's own
                    // sphere, cylinder and axis. Its alert lacks "simili", so a click selects it
                    // at once.
                    logger.Info("Trovato");
                    if (brand == 1)
                    {
                        prd1CountDx.BackgroundImage = Obletro.Properties.Resources.okOK;
                        listProductsDx1.Add(result);
                        oasysProd1Dx.Text = getFormattedResult(result.sfero, result.cilindro, result.asse);
                        textAlert1Dx.Text = alert1Dx = "Prodotto corrispondente alla prescrizione richiesta.";
                    }
                    else
                    {
                        prd2CountDx.BackgroundImage = Obletro.Properties.Resources.okOK;
                        listProductsDx2.Add(result);
                        moistProd1Dx.Text = getFormattedResult(result.sfero, result.cilindro, result.asse);
                        textAlert2Dx.Text = alert2Dx = "Prodotto corrispondente alla prescrizione richiesta.";
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse and search failures are only logged. This brand's labels stay cleared, and
                // its status icon is left as it was.
                logger.Error("Search brand Dx : {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Keeps at most two of the neighbouring axes: those whose idCaso is nearest to the
        /// requested row's, nearest first.
        /// </summary>
        private List<QueryResult> searchMax2(int idTrovato, List<QueryResult> vicini)
        {
            // OrderBy is stable, so neighbours at equal distance keep their order from
            // searchNeighbours. For example, idTrovato 10 with idCaso 7, 12 and 9 gives distances
            // 3, 2 and 1, keeping 9 then 12. An empty list gives an empty list.
            return vicini.OrderBy(v => Math.Abs(v.idCaso - idTrovato)).Take(2).ToList();
        }

        /// <summary>
        /// The product label text: sphere and cylinder as the value lists show them, then the
        /// axis. getSplit takes it back apart.
        /// </summary>
        private string getFormattedResult(double sfero, double cilindro, short asse)
        {
            // F2 follows the current culture. For example, -2.5, -0.75 and 180 give "-2.50 / -0.75
            // / 180" where the decimal separator is a point. The " / " separator must match the
            // one in getSplit.
            return sfero.ToString("F2") + " / " + cilindro.ToString("F2") + " / " + asse;
        }

        private string[] getSplit(string value)
        {
            // Returns one part per " / "-separated field. setInputDx reads three parts, which a
            // getFormattedResult string always has.
            return value.Split(new string[] { " / " }, StringSplitOptions.None);
        }

        /// <summary>
        /// Single click on the first brand 1 label. If the result is a near match (its alert
        /// mentions "simili") that is not yet confirmed, the popup opens and the selection is left
        /// to yesAlertDx_click through sourceOfAlertDx. Once it is confirmed, further clicks do
        /// nothing. Any other non-empty result is selected at once.
        /// </summary>
        private void oasysProd1Dx_Click(object sender, EventArgs e)
        {
            if (oasysProd1Dx.Text.Length != 0)
            {
                if (alert1Dx.Contains("simili"))
                {
                    sourceOfAlertDx = 1;
                    if (!p1Dx)
                        showMessageDx(true);
                }
                else
                {
                    oasysSelectProd1Dx();
                    impostaDx.Visible = true;
                }
            }
            else
            {
                // An empty label clears the brand code and hides impostaDx, but leaves
                // selectedProdDx and the highlights as they are.
                selectedBrandDx = "";
                impostaDx.Visible = false;
            }
        }

        /// <summary>
        /// Makes the first brand 1 label the right-eye choice. Only this label stays cyan, the
        /// brand code and label text go to selectedBrandDx and selectedProdDx, and p1DxF keeps the
        /// highlight on MouseLeave.
        /// </summary>
        private void oasysSelectProd1Dx()
        {
            oasysProd1Dx.BackColor = Color.Cyan;
            oasysProd2Dx.BackColor = Color.Transparent;
            moistProd1Dx.BackColor = Color.Transparent;
            moistProd2Dx.BackColor = Color.Transparent;
            selectedBrandDx = "AOFA";
            selectedProdDx = oasysProd1Dx.Text;
            ordinaDx.Visible = true;
            p1DxF = true;
            p2DxF = false;
            p3DxF = false;
            p4DxF = false;
            // Only the other brand's confirmations are cleared here. p1Dx and p2Dx are set by
            // yesAlertDx_click.
            p3Dx = false;
            p4Dx = false;
        }

        /// <summary>
        /// Same as oasysProd1Dx_Click for the second brand 1 label, using source 2 and flag p2Dx.
        /// </summary>
        private void oasysProd2Dx_Click(object sender, EventArgs e)
        {
            if (oasysProd2Dx.Text.Length != 0)
            {
                if (alert1Dx.Contains("simili"))
                {
                    sourceOfAlertDx = 2;
                    if (!p2Dx)
                        showMessageDx(true);
                }
                else
                {
                    oasysSelectProd2Dx();
                    impostaDx.Visible = true;
                }
            }
            else
            {
                selectedBrandDx = "";
                impostaDx.Visible = false;
            }
        }

        /// <summary>
        /// Second-label version of oasysSelectProd1Dx; here p2DxF keeps the highlight.
        /// </summary>
        private void oasysSelectProd2Dx()
        {
            oasysProd2Dx.BackColor = Color.Cyan;
            oasysProd1Dx.BackColor = Color.Transparent;
            moistProd1Dx.BackColor = Color.Transparent;
            moistProd2Dx.BackColor = Color.Transparent;
            selectedBrandDx = "AOFA";
            selectedProdDx = oasysProd2Dx.Text;
            ordinaDx.Visible = true;
            p1DxF = false;
            p2DxF = true;
            p3DxF = false;
            p4DxF = false;
            p3Dx = false;
            p4Dx = false;
        }

        /// <summary>
        /// A double-click loads the product into the right-eye inputs. The test passes when the
        /// alert lacks "simili" or when p1Dx shows the near match was confirmed; an unconfirmed
        /// near match does nothing here. WinForms raises Click before DoubleClick, so
        /// oasysProd1Dx_Click has already run and may have opened the popup.
        /// </summary>
        private void oasysProd1Dx_DoubleClick(object sender, EventArgs e)
        {
            if (oasysProd1Dx.Text.Length != 0)
            {
                if (!(alert1Dx.Contains("simili") && !p1Dx))
                {
                    // The inputs are reset before the product is selected and before setInputDx
                    // copies the label's sphere, cylinder and axis into them. The lens and
                    // correction panels are enabled only after that.
                    resetInputDx();
                    // Both brand 1 labels show the prod_1 picture; the brand 2 labels use prod_2.
                    pictureLacDx.Image = Obletro.Properties.Resources.prod_1;
                    pictureLacDx.Visible = true;
                    oasysSelectProd1Dx();
                    setInputDx(oasysProd1Dx.Text);

                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    resetCentreDx();
                }
            }
            else
            {
                selectedBrandDx = "";
            }
        }

        /// <summary>
        /// Second brand 1 label: same steps as oasysProd1Dx_DoubleClick, gated by p2Dx.
        /// </summary>
        private void oasysProd2Dx_DoubleClick(object sender, EventArgs e)
        {
            if (oasysProd2Dx.Text.Length != 0)
            {
                if (!(alert1Dx.Contains("simili") && !p2Dx))
                {
                    resetInputDx();
                    pictureLacDx.Image = Obletro.Properties.Resources.prod_1;
                    pictureLacDx.Visible = true;
                    oasysSelectProd2Dx();
                    setInputDx(oasysProd2Dx.Text);

                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    resetCentreDx();
                }
            }
            else
            {
                selectedBrandDx = "";
            }
        }

        /// <summary>
        /// Brand 2 version of oasysProd1Dx_Click: source 3, flag p3Dx, and showMessageDx(false)
        /// places the popup at the moist labels.
        /// </summary>
        private void moistProd1Dx_Click(object sender, EventArgs e)
        {
            if (moistProd1Dx.Text.Length != 0)
            {
                if (alert2Dx.Contains("simili"))
                {
                    sourceOfAlertDx = 3;

                    if (!p3Dx)
                        showMessageDx(false);
                }
                else
                {
                    moistSelectProd1Dx();
                    impostaDx.Visible = true;
                }
            }
            else
            {
                selectedBrandDx = "";
                impostaDx.Visible = false;
            }
        }

        private void moistSelectProd1Dx()
        {
            moistProd1Dx.BackColor = Color.Cyan;
            moistProd2Dx.BackColor = Color.Transparent;
            oasysProd1Dx.BackColor = Color.Transparent;
            oasysProd2Dx.BackColor = Color.Transparent;
            // Brand 2 selection uses code 1DMFA. p3DxF keeps the highlight, and the brand 1
            // confirmations p1Dx and p2Dx are cleared.
            selectedBrandDx = "1DMFA";
            selectedProdDx = moistProd1Dx.Text;
            ordinaDx.Visible = true;
            p1DxF = false;
            p2DxF = false;
            p3DxF = true;
            p4DxF = false;
            p1Dx = false;
            p2Dx = false;
        }

        /// <summary>
        /// Second brand 2 label: source 4 and flag p4Dx.
        /// </summary>
        private void moistProd2Dx_Click(object sender, EventArgs e)
        {
            if (moistProd2Dx.Text.Length != 0)
            {
                if (alert2Dx.Contains("simili"))
                {
                    sourceOfAlertDx = 4;

                    if (!p4Dx)
                        showMessageDx(false);
                }
                else
                {
                    moistSelectProd2Dx();
                    impostaDx.Visible = true;
                }
            }
            else
            {
                selectedBrandDx = "";
                impostaDx.Visible = false;
            }
        }

        /// <summary>
        /// Second-label version of moistSelectProd1Dx; here p4DxF keeps the highlight.
        /// </summary>
        private void moistSelectProd2Dx()
        {
            moistProd2Dx.BackColor = Color.Cyan;
            moistProd1Dx.BackColor = Color.Transparent;
            oasysProd1Dx.BackColor = Color.Transparent;
            oasysProd2Dx.BackColor = Color.Transparent;
            selectedBrandDx = "1DMFA";
            selectedProdDx = moistProd2Dx.Text;
            ordinaDx.Visible = true;
            p1DxF = false;
            p2DxF = false;
            p3DxF = false;
            p4DxF = true;
            p1Dx = false;
            p2Dx = false;
        }

        /// <summary>
        /// First brand 2 label: gated by p3Dx and showing prod_2.
        /// </summary>
        private void moistProd1Dx_DoubleClick(object sender, EventArgs e)
        {
            if (moistProd1Dx.Text.Length != 0)
            {
                if (!(alert2Dx.Contains("simili") && !p3Dx))
                {
                    resetInputDx();
                    pictureLacDx.Image = Obletro.Properties.Resources.prod_2;
                    pictureLacDx.Visible = true;
                    moistSelectProd1Dx();
                    setInputDx(moistProd1Dx.Text);

                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    resetCentreDx();
                }
            }
            else
            {
                selectedBrandDx = "";
            }
        }

        /// <summary>
        /// Second brand 2 label: gated by p4Dx.
        /// </summary>
        private void moistProd2Dx_DoubleClick(object sender, EventArgs e)
        {
            if (moistProd2Dx.Text.Length != 0)
            {
                if (!(alert2Dx.Contains("simili") && !p4Dx))
                {
                    resetInputDx();
                    pictureLacDx.Image = Obletro.Properties.Resources.prod_2;
                    pictureLacDx.Visible = true;
                    moistSelectProd2Dx();
                    setInputDx(moistProd2Dx.Text);

                    lentPanelDx.Enabled = true;
                    correctionPanelDx.Enabled = true;
                    resetCentreDx();
                }
            }
            else
            {
                selectedBrandDx = "";
            }
        }

        /// <summary>
        /// Splits a label text made by getFormattedResult into sphere, cylinder and axis. The Fin
        /// fields are what searchLentiDx parses on the next search. The NoCorrections fields keep
        /// the product's own values separately.
        /// </summary>
        private void setInputDx(string value)
        {
            string[] selected = getSplit(value);

            sferoFinDx.Text = btnSferoInDx.Text = selected[0];
            cilindroFinDx.Text = btnCilindroInDx.Text = selected[1];
            asseFinDx.Text = btnAsseInDx.Text = selected[2];

            sferoFinNoCorrectionsDx = selected[0];
            cilindroFinNoCorrectionsDx = selected[1];
            asseFinNoCorrectionsDx = selected[2];
        }

        /// <summary>
        /// Hover highlight for non-empty labels. The matching MouseLeave removes it unless that
        /// label's pDxF flag marks it as the selected one.
        /// </summary>
        private void oasysProd1Dx_MouseEnter(object sender, EventArgs e)
        {
            if (oasysProd1Dx.Text.Length != 0)
                oasysProd1Dx.BackColor = Color.Cyan;
        }

        private void oasysProd1Dx_MouseLeave(object sender, EventArgs e)
        {
            if (oasysProd1Dx.Text.Length != 0)
                if (!p1DxF)
                    oasysProd1Dx.BackColor = Color.Transparent;
        }

        private void oasysProd2Dx_MouseEnter(object sender, EventArgs e)
        {
            if (oasysProd2Dx.Text.Length != 0)
                oasysProd2Dx.BackColor = Color.Cyan;
        }

        private void oasysProd2Dx_MouseLeave(object sender, EventArgs e)
        {
            if (oasysProd2Dx.Text.Length != 0)
                if (!p2DxF)
                    oasysProd2Dx.BackColor = Color.Transparent;
        }

        private void moistProd1Dx_MouseEnter(object sender, EventArgs e)
        {
            if (moistProd1Dx.Text.Length != 0)
                moistProd1Dx.BackColor = Color.Cyan;
        }

        private void moistProd1Dx_MouseLeave(object sender, EventArgs e)
        {
            if (moistProd1Dx.Text.Length != 0)
                if (!p3DxF)
                    moistProd1Dx.BackColor = Color.Transparent;
        }

        private void moistProd2Dx_MouseEnter(object sender, EventArgs e)
        {
            if (moistProd2Dx.Text.Length != 0)
                moistProd2Dx.BackColor = Color.Cyan;
        }

        private void moistProd2Dx_MouseLeave(object sender, EventArgs e)
        {
            if (moistProd2Dx.Text.Length != 0)
                if (!p4DxF)
                    moistProd2Dx.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Builds a new borderless popup on each call. When first is true it is anchored at
        /// oasysProd1Dx, otherwise at moistProd1Dx, so a click on either label of a brand shows it
        /// at that brand's first label.
        /// </summary>
        private void showMessageDx(bool first)
        {
            // Only one popup exists at a time; the previous one is disposed before msgForm is
            // replaced.
            if (msgForm != null)
                msgForm.Dispose();
            msgForm = new Form();
            msgForm.AutoScroll = true;
            msgForm.Size = new Size(388, 180);
            msgForm.ClientSize = new Size(388, 180);
            msgForm.MinimumSize = new Size(388, 180);

            msgForm.BackColor = Color.AliceBlue;
            // With TransparencyKey equal to BackColor, the AliceBlue areas are see-through, so
            // only the popup2 image and the controls show.
            msgForm.TransparencyKey = Color.AliceBlue;
            msgForm.BackgroundImage = Obletro.Properties.Resources.popup2;

            msgForm.BackgroundImageLayout = ImageLayout.Center;
            msgForm.Padding = new Padding(0);
            msgForm.FormBorderStyle = FormBorderStyle.None;
            msgForm.StartPosition = FormStartPosition.Manual;

            // The screen position is the sum of the nested offsets: form, mainContainer,
            // panelProdDx, then the label. For example, a form at (100,50), container at (20,40),
            // panel at (300,10) and label at (15,60) give (435,160).
            if (first)
                msgForm.Location = new System.Drawing.Point(this.Location.X + mainContainer.Location.X + panelProdDx.Location.X + oasysProd1Dx.Location.X,
                    this.Location.Y + mainContainer.Location.Y + panelProdDx.Location.Y + oasysProd1Dx.Location.Y);
            else
                msgForm.Location = new System.Drawing.Point(this.Location.X + mainContainer.Location.X + panelProdDx.Location.X + moistProd1Dx.Location.X,
                    this.Location.Y + mainContainer.Location.Y + panelProdDx.Location.Y + moistProd1Dx.Location.Y);

            Label title = new Label();
            title.Text = "Esito ricerca";
            title.Width = 380;
            title.Height = 60;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.BackColor = Color.Transparent;
            title.ForeColor = Color.White;
            title.Font = new Font(title.Font.Name, 10, FontStyle.Bold, title.Font.Unit, title.Font.GdiCharSet, title.Font.GdiVerticalFont);
            Label text = new Label();
            text.Text = "Il prodotto selezionato è quello con i parametri più simili alla prescrizione richiesta. Verificane l’efficacia per il portatore tramite l’applicazione. Vuoi procedere?";
            text.Width = 300;
            text.Height = 60;
            text.TextAlign = ContentAlignment.MiddleCenter;
            
            text.Location = new Point(50, 60);
            text.BackColor = Color.Transparent;

            Button yes = new Button();
            yes.Text = "Si";
            yes.BackColor = Color.WhiteSmoke;
            yes.Click += yesAlertDx_click;
            yes.Location = new Point(120, 130);

            Button no = new Button();
            no.Text = "No";
            no.BackColor = Color.WhiteSmoke;
            no.Click += noAlertDx_click;
            no.Location = new Point(200, 130);

            msgForm.Controls.Add(title);
            msgForm.Controls.Add(text);
            msgForm.Controls.Add(yes);
            msgForm.Controls.Add(no);

            // Losing focus closes the popup without counting as Si or No, so no flag changes.
            msgForm.Deactivate += new EventHandler(msgForm_Deactivate);
            // Show is not modal, so this method returns at once; the selection happens later in
            // yesAlertDx_click.
            msgForm.Show();
        }

        /// <summary>
        /// Completes a deferred selection for the label numbered in sourceOfAlertDx (1-2 brand 1,
        /// 3-4 brand 2). The select method runs first and clears the other brand's confirmations.
        /// The lines after it mark this label confirmed and clear the other label of the same
        /// brand, so at most one p flag is true. Values outside 1-4 only show impostaDx.
        /// </summary>
        private void yesAlertDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            switch (sourceOfAlertDx)
            {
                case 1:
                    oasysSelectProd1Dx();
                    p1Dx = true;
                    p1DxF = true;
                    p2Dx = false;
                    p3Dx = false;
                    p4Dx = false;
                    break;

                case 2:
                    oasysSelectProd2Dx();
                    p2Dx = true;
                    p2DxF = true;
                    p1Dx = false;
                    p3Dx = false;
                    p4Dx = false;
                    break;

                case 3:
                    moistSelectProd1Dx();
                    p3Dx = true;
                    p3DxF = true;
                    p2Dx = false;
                    p1Dx = false;
                    p4Dx = false;
                    break;

                case 4:
                    moistSelectProd2Dx();
                    p4Dx = true;
                    p4DxF = true;
                    p2Dx = false;
                    p3Dx = false;
                    p1Dx = false;
                    break;
            }
            impostaDx.Visible = true;
        }

        /// <summary>
        /// Refusal clears that label's confirmation and removes the hover highlight. Any current
        /// selection stays as it was.
        /// </summary>
        private void noAlertDx_click(object sender, EventArgs e)
        {
            msgForm.Close();
            switch (sourceOfAlertDx)
            {
                case 1:
                    p1Dx = false;
                    oasysProd1Dx.BackColor = Color.Transparent;
                    break;

                case 2:
                    p2Dx = false;
                    oasysProd2Dx.BackColor = Color.Transparent;
                    break;

                case 3:
                    p3Dx = false;
                    moistProd1Dx.BackColor = Color.Transparent;
                    break;

                case 4:
                    p4Dx = false;
                    moistProd2Dx.BackColor = Color.Transparent;
                    break;
            }
        }

        private void ordinaDx_Click(object sender, EventArgs e)
        {
            // orderSite is passed to Process.Start, which on .NET Framework opens it through the
            // shell's default handler.
            System.Diagnostics.Process.Start(orderSite);
        }

        /// <summary>
        /// Opens a new non-modal window showing the eula resource on each click, so several can be
        /// open at once. Show(this) makes the main form its owner, which keeps it above that form.
        /// </summary>
        private void buttonTC_Click(object sender, EventArgs e)
        {
            Form tcForm = new Form();
            tcForm.Text = "T&C";
            tcForm.Name = "T&C";
            tcForm.Width = 500;
            tcForm.StartPosition = FormStartPosition.Manual;
            // The window is placed 312 pixels right of mainContainer's left edge and vertically
            // centred on a point 384 pixels below its top. With the default height of 300, its top
            // lands 234 pixels down.
            tcForm.Location = new Point(this.Location.X + mainContainer.Location.X + 512 - 200,
                this.Location.Y + mainContainer.Location.Y + 384 - tcForm.Height / 2);
            tcForm.Icon = Obletro.Properties.Resources.belvarex;

            RichTextBox content = new RichTextBox();
            content.Text = Obletro.Properties.Resources.eula;
            content.Dock = DockStyle.Fill;
            content.ReadOnly = true;

            tcForm.Controls.Add(content);
            tcForm.Show(this);
        }

        /// <summary>
        /// Same window as buttonTC_Click, showing the guida resource.
        /// </summary>
        private void buttonInfo_Click(object sender, EventArgs e)
        {
            Form infoForm = new Form();
            infoForm.Text = "Info";
            infoForm.Name = "Info";
            infoForm.Width = 500;
            infoForm.StartPosition = FormStartPosition.Manual;
            infoForm.Location = new Point(this.Location.X + mainContainer.Location.X + 512 - 200,
                this.Location.Y + mainContainer.Location.Y + 384 - infoForm.Height / 2);
            infoForm.Icon = Obletro.Properties.Resources.belvarex;

            RichTextBox content = new RichTextBox();
            content.Text = Obletro.Properties.Resources.guida;
            content.Dock = DockStyle.Fill;
            content.ReadOnly = true;

            infoForm.Controls.Add(content);
            infoForm.Show(this);
        }

        /// <summary>
        /// A value list that loses focus without a choice closes. The list handlers may already
        /// have closed it, so a closed list is left alone.
        /// </summary>
        private void select_Deactivate(object sender, EventArgs e)
        {
            Form list = (Form)sender;
            if (!list.IsDisposed && !list.Disposing)
            {
                list.Close();
                list.Dispose();
            }
        }

        private void msgForm_Deactivate(object sender, EventArgs e)
        {
            Form popup = (Form)sender;
            if (!popup.IsDisposed && !popup.Disposing)
            {
                // Close on a form opened with Show also disposes it. The check skips a popup that
                // is already closing.
                popup.Close();
            }
        }

        /*
         * FINESTRA
         * */
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. dragStart is in the sender's client coordinates.
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Moves the form by the distance the cursor has moved from dragStart. The form
                // follows the cursor, so each delta stays small: pressing at (10,10) and moving to
                // (15,12) shifts the form 5 right and 2 down.
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
            }
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the drag.
            dragging = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnIcon_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnResize_Click(object sender, EventArgs e)
        {
            // mainContainer has no anchor, so it stays centred in either size.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Resets both eyes' inputs through their button handlers, then the centre areas, then
        /// restores the client name hint. Setting the text to the hint fires
        /// clientName_TextChanged, which leaves hint text's colour alone, so the grey set next
        /// stays.
        /// </summary>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            btnResetInSx_Click(sender, e);
            btnResetInDx_Click(sender, e);
            resetCentreSx();
            resetCentreDx();
            clientName.Text = clientNameHint;
            clientName.ForeColor = Color.DarkGray;
        }

        /*
         * NOME CLIENTE
         * */
        private void clientName_MouseClick(object sender, MouseEventArgs e)
        {
            // clientNameHint acts as a placeholder: a click clears it, TextChanged turns real text
            // black, and leaving an empty box brings back the grey hint. Printing treats the hint
            // text as no name.
            if (clientName.Text == clientNameHint)
            {
                clientName.Text = "";
            }
        }

        private void clientName_TextChanged(object sender, EventArgs e)
        {
            if (clientName.Text != clientNameHint)
            {
                clientName.ForeColor = Color.Black;
            }
        }

        private void clientName_Leave(object sender, EventArgs e)
        {
            if (clientName.Text.Length == 0)
            {
                clientName.Text = clientNameHint;
                clientName.ForeColor = Color.DarkGray;
            }
        }

        /*
         * STAMPA
         * */
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // StandardPrintController prints without the status dialog that the default
                // controller shows.
                printDocument1.PrintController = new StandardPrintController();
                PrintPreviewDialog preview = new PrintPreviewDialog();
                preview.Document = printDocument1;
                // The preview renders through printDocument1_PrintPage, and printing from the
                // preview runs it again.
                preview.ShowDialog(this);
            }
            catch (Exception ex)
            {
                logger.Error("Print preview : {0}", ex.ToString());
            }
        }

        /// <summary>
        /// One page: the client's name, the date, and for each eye the chosen product with its
        /// brand's BOZR and TD from the Brand table.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The Brand table is read on every page render, so the preview and the print each
                // open their own connection. An error anywhere here is only logged, and the page
                // is left blank.
                DBManager db = new DBManager(logger);
                db.dbConnect();
                List<Brand> brands = db.selectAllBrand();
                db.dbClose();

                // Hint text means no name was entered, so the first line is empty.
                string nome = clientName.Text == clientNameHint ? "" : clientName.Text;
                string pagina = nome + "\n" + DateTime.Now.ToShortDateString() + "\n\n"
                    + getPrintProduct("Occhio destro (Dx)", selectedBrandDx, selectedProdDx, brands) + "\n\n"
                    + getPrintProduct("Occhio sinistro (Sx)", selectedBrandSx, selectedProdSx, brands);
                using (Font font = new Font("Arial", 12))
                {
                    // DrawString wraps the text inside MarginBounds. HasMorePages is never set, so
                    // the output is one page, and text past the bottom margin is cut off.
                    e.Graphics.DrawString(pagina, font, Brushes.Black, e.MarginBounds);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Print page : {0}", ex.ToString());
            }
        }

        private string getPrintProduct(string occhio, string brandCode, string prodotto, List<Brand> brands)
        {
            // brandCode is the code set by the select methods (AOFA or 1DMFA for the right eye)
            // and must equal Brand.brand. An empty product or a code with no matching row prints
            // "Nessun prodotto selezionato". Otherwise, for example, AOFA with "-2.50 / -0.75 /
            // 180" prints that row's BOZR and TD, then the product.
            Brand brand = brands.FirstOrDefault(b => b.brand == brandCode);
            if (prodotto.Length == 0 || brand == null)
            {
                return occhio + "\nNessun prodotto selezionato";
            }
            return occhio + "\nMarca: " + brand.brand + "   BOZR: " + brand.BOZR + "   TD: " + brand.TD + "\nProdotto: " + prodotto;
        }

        /// <summary>
        /// Preview rendering also runs the document, so this line is logged after each preview as
        /// well as after each print.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            logger.Info("Stampa terminata");
        }

        /*
         * IMPORTA DB
         * */
        private void btnImportaDB_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The whole file is read into memory as lines before any insert.
                importaDB(File.ReadAllLines(dialog.FileName));
            }
        }

        /// <summary>
        /// Hands each non-empty line to DBManager.insert; a line that cannot be inserted is logged
        /// and skipped. The new row count is written to the console.
        /// </summary>
        private void importaDB(string[] righe)
        {
            // One connection serves every line.
            DBManager db = new DBManager(logger);
            db.dbConnect();
            foreach (string riga in righe)
            {
                // Blank and whitespace-only lines are skipped before they reach insert.
                if (riga.Trim().Length == 0)
                {
                    continue;
                }
                try
                {
                    db.insert(riga);
                }
                catch (Exception ex)
                {
                    logger.Error("Importa riga {0} : {1}", riga, ex.ToString());
                }
            }
            // count runs even when every line failed.
            db.count();
            db.dbClose();
        }

        /// <summary>
        /// Standard designer dispose: components is disposed only on an explicit Dispose, not from
        /// a finalizer. The base class is disposed in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
