/*
 * Maps a wizard step number, in the current frmMain.mode, to a page of frmMain.myForm.wizard, the
 * enabled state of the Back and Next buttons, and an Init call on that page's control. Steps 0 and
 * 1 are shared by all modes. After them, Space, Disk and Files each have their own numbering and
 * end on a finish page. StepWizard returns the step number that was actually applied, and this can
 * differ from the one requested: step 1 becomes 0 or 2, and a Space step 4 with no free space
 * returns oldstep.
 */
using System;
using System.Windows.Forms;
using SecureDataEraser.Language;

namespace SecureDataEraser.Step
{
    public class WizardStep
    {
        /// <summary>
        /// Every branch that handles a step returns at once, so only one page is set up per call. A
        /// step number that matches no branch in the current mode leaves everything unchanged and
        /// is returned as given.
        /// </summary>
        public static int StepWizard(int oldstep, int step, frmMain.Mode mode)
        {
            // salto is true only when moving forward, for example oldstep 2 to step 3. It is used
            // only by cntrlFiles.Init at Files step 2.
            Boolean salto = oldstep < step ? true : false; 
            #region Step comune

            if (step == 0)
            {
                // Welcome UC
                frmMain.myForm.stepWelcome.Init();

                frmMain.myForm.btnBack.Enabled = false;
                frmMain.myForm.btnNext.Enabled = true;

                frmMain.myForm.wizard.ViewPage = 0;

                return step;
            }
            else if (step == 1)
            {
                // Release memory from Disk step
                frmMain.myForm.cntrlDisk.eventDispose();

                // An unregistered program stops at step 1 and shows page 8, whatever mode was
                // chosen, so the mode-specific steps below are never reached.
                if (WiperLib.regtype != regType.reg)
                {
                    // Abilitazione Wizard
                    frmMain.myForm.btnBack.Enabled = true;
                    frmMain.myForm.btnNext.Enabled = true;

                    // Go to end wizard
                    frmMain.myForm.wizard.ViewPage = 8;
                    return step;
                }
                else
                {
                    // A registered program never rests on step 1. Moving back from 2 to 1 returns
                    // 0 and shows the welcome page, while moving forward from 0 to 1 becomes step
                    // 2 and falls through to the mode switch below.
                    if (oldstep > step)
                    {
                        step = 0;

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = true;

                        frmMain.myForm.wizard.ViewPage = 0;
                        return step;
                    }
                    else
                        step = 2;
                }
            }

            #endregion
            // Pages 1 and 2 are reached as step - 1 at steps 2 and 3. Processing is always page 3
            // and finish is always page 7, but the step numbers that lead to them differ: Space
            // uses 4 and 5, Disk uses 6 and 7, and Files uses 5 and 6.
            switch (frmMain.mode)
            {
                case frmMain.Mode.Space:
                    // SPACE
                    if (step == 2)
                    {
                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.cntrlFiles.Visible = false;
                        frmMain.myForm.cntrlDisk.Visible = true;

                        // Inizializzazione controllo contro
                        frmMain.myForm.cntrlDisk.Init();
                        // At step 2 this gives page 1, which hosts both cntrlFiles and cntrlDisk.
                        // The Visible flags set just above choose which of them is shown.
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        return step;
                    }
                    else if (step == 3)
                    {
                        // The disk selection control is released before moving on to the algorithm
                        // page, in the same way as when going back to step 1.
                        frmMain.myForm.cntrlDisk.eventDispose();

                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;

                        // Wiping
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        frmMain.myForm.algoritm.Init();

                        return step;
                    }
                    else if (step == 4)
                    {
                        // Controllo free space
                        if (SourceSpace.drive.TotalFreeSpace == 0)
                        {
                            // If the chosen drive has no free space, nothing is initialized and no
                            // page changes.
                            MessageBox.Show(
                                LanguageText.txtMessageNotFreeSpace,
                                LanguageText.txtMessageNotFreeSpaceCapt);

                            // oldstep is returned instead of 4, so the step the wizard reports
                            // stays the one before this request.
                            step = oldstep;
                            return step;
                        }
                      
                        // Processing
                        frmMain.myForm.processing.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        // Both buttons stay disabled while processing runs, so the user can
                        // neither go back nor skip ahead from page 3.
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 3;
                        return step;
                    }
                    else if (step == 5)
                    {
                        // Finish
                        frmMain.myForm.cntrlFinish.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 7;
                        return step;
                    }
                    break;
                case frmMain.Mode.Disk:

                    if (step == 2)
                    {
                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = false;
                        frmMain.myForm.cntrlFiles.Visible = false;
                        frmMain.myForm.cntrlDisk.Visible = true;
                        
                        // Inizializzazione controllo contro
                        frmMain.myForm.cntrlDisk.Init();                        
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        return step;
                    }
                    else if (step == 3)
                    {
                        frmMain.myForm.cntrlDisk.eventDispose();

                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;
                        
                        // Wiping
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        frmMain.myForm.algoritm.Init();

                        return step;
                    }
                    else if (step == 4)
                    {
                        // Partition format
                        frmMain.myForm.cntrlFormat.Init(); 
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;

                        // Disk mode adds two pages that Space mode does not have: format on page 5
                        // at step 4 and confirmation on page 6 at step 5. Wiping starts only at
                        // step 6.
                        frmMain.myForm.wizard.ViewPage = 5;
                        return step;
                    }
                    else if (step == 5)
                    {
                        // Conferma
                        frmMain.myForm.cntrlConfirm.Init();
                        frmMain.myForm.btnBack.Enabled = true;
                        // Next is disabled on the confirmation page, so moving on to step 6
                        // depends on cntrlConfirm rather than on the Next button.
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 6;
                        return step;
                    }
                    else if (step == 6)
                    {
                        // Processing 
                        frmMain.myForm.processing.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 3;
                        return step;
                    }
                    else if (step == 7)
                    {
                        // Finish
                        frmMain.myForm.cntrlFinish.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 7;
                        return step;
                    }
                    break;
                case frmMain.Mode.Files:

                    if (step == 2)
                    {
                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.cntrlFiles.Visible = true;
                        frmMain.myForm.cntrlDisk.Visible = false;

                        // Inizializzazione controllo contro
                        frmMain.myForm.cntrlFiles.Init(salto);
                        // Files mode calls cntrlFiles.Init with salto, so the control can tell
                        // whether page 1 was reached by going forward or by coming back.
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        return step;
                    }
                    else if (step == 3)
                    {

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = true;
                        // In Files mode, step 3 calls no eventDispose, unlike Space and Disk,
                        // since cntrlDisk was hidden at step 2.
                        frmMain.myForm.btnNext.Enabled = true;

                        // Wiping
                        frmMain.myForm.wizard.ViewPage = step - 1;
                        frmMain.myForm.algoritm.Init();

                        return step;
                    }
                    else if (step == 4)
                    {
                        // Preview
                        frmMain.myForm.wizard.ViewPage = 4;
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;
                        frmMain.myForm.filesPreview.Init();
                        return step;
                    }
                    else if (step == 5)
                    {
                        // Processing
                        frmMain.myForm.processing.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 3;
                        return step;
                    }
                    else if (step == 6)
                    {
                        // Finish
                        frmMain.myForm.cntrlFinish.Init();

                        // Abilitazione Wizard
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = false;

                        frmMain.myForm.wizard.ViewPage = 7;
                        return step;
                    }
                    break;
                default:
                    break;
            }
            // This is reached only when the mode has no branch for the step, for example step 6 in
            // Space mode. The step is then returned unchanged and no page is switched.
            return step;
        }
    }
}
