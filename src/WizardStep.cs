/*
 * Maps a wizard step number to a page of the main form's wizard control, setting the Back and Next
 * buttons and calling Init on that page's control before showing it. Steps 0 and 1 are shared by
 * all modes. From step 2 on, the page for each number depends on the static frmMain.mode, so the
 * same step shows different pages in Space, Disk and Files modes. The method returns the step
 * actually reached, which can differ from the one asked for: step 1 is skipped forward or turned
 * back to 0, and a Space wipe with no free space stays on oldstep.
 */
using System.Windows.Forms;

namespace SecureDataEraser
{
    public class WizardStep
    {
        public static int StepWizard(int oldstep, int step, frmMain.Mode mode)
        { 
            // directnext is true only when moving forward; it reaches cntrlFiles.Init at step 2 of
            // Files mode.
            bool directnext = oldstep < step;
            if (step == 0)
            {
                    // Step 0 is the welcome page, page 0, and Back is disabled because nothing
                    // comes before it.
                    frmMain.myForm.stepWelcome.Init();
                    frmMain.myForm.btnBack.Enabled = false;
                    frmMain.myForm.btnNext.Enabled = true;

                    frmMain.myForm.wizard.ViewPage = 0;
                    return step;
            }
            #region regged
            else if (step == 1)
            {
                // The disk control's event hooks are released on entering step 1, whichever
                // direction the user came from.
                frmMain.myForm.cntrlDisk.eventDispose();
                // Unregistered copies stop at step 1 and see page 8 with both buttons enabled.
                if (WiperLib.regtype != regType.reg)
                {
                    frmMain.myForm.btnBack.Enabled = true;
                    frmMain.myForm.btnNext.Enabled = true;

                    frmMain.myForm.wizard.ViewPage = 8;
                    return step;
                }

                // Registered copies never stay on step 1. Going back from step 2 gives oldstep 2
                // and step 1, so step becomes 0 and page 0 is shown. Going forward turns step into
                // 2 and falls through to the mode switch below.
                if (oldstep > step)
                {
                    step = 0;
                    frmMain.myForm.btnBack.Enabled = false;
                    frmMain.myForm.btnNext.Enabled = true;

                    frmMain.myForm.wizard.ViewPage = 0;

                    return step;
                }

                else

                    step = 2;
            }
            #endregion

            // From here the page depends on the mode chosen on the welcome page. For steps 2 and 3
            // the page index is step - 1, so step 2 shows page 1 and step 3 shows page 2.
            switch (frmMain.mode)
            {
                #region Space

                case frmMain.Mode.Space:
                        if (step == 2)
                        {
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = false;

                            // Space and Disk share page 1 with the file selector hidden and the
                            // disk selector shown; Files mode shows the opposite pair on the same
                            // page.
                            frmMain.myForm.cntrlFiles.Visible = false;
                            frmMain.myForm.cntrlDisk.Visible = true;

                            frmMain.myForm.cntrlDisk.Init();

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            return step;
                        }
                        if (step == 3)
                        {
                            // Leaving the disk selector for the algorithm page releases its event
                            // hooks before algoritm.Init runs.
                            frmMain.myForm.cntrlDisk.eventDispose();
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = true;

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            frmMain.myForm.algoritm.Init();
                            return step;
                        }
                        if (step == 4) // preProc
                        {
                            // If the drive held in SourceSpace.drive has no free space, a message
                            // is shown and oldstep is returned, so no Init runs and the current
                            // page stays.
                            if (SourceSpace.drive.TotalFreeSpace == 0)
                            {
                                MessageBox.Show(LanguageText.txtMessageNotFreeSpace, LanguageText.txtMessageNotFreeSpaceCapt);
                                step = oldstep;
                                return step;
                            }
                            frmMain.myForm.processing.Init();
                            // Both buttons are disabled while processing page 3 is shown.
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 3;
                            return step;
                        }
                        if (step == 5)
                        {
                            // The Space flow ends at step 5 on finish page 7, with both buttons
                            // disabled.
                            frmMain.myForm.cntrlFinish.Init();
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 7;
                            return step;
                        }
                        break;
                #endregion
                #region Disk
                case frmMain.Mode.Disk:
                        if (step == 2)
                        {
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.cntrlFiles.Visible = false;
                            frmMain.myForm.cntrlDisk.Visible = true;

                            frmMain.myForm.cntrlDisk.Init();

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            return step;
                        }
                        if (step == 3)
                        {
                            frmMain.myForm.cntrlDisk.eventDispose();
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = true;

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            frmMain.myForm.algoritm.Init();
                            return step;
                        }
                        // Disk mode puts two pages before processing: format options at step 4
                        // (page 5) and device confirmation at step 5 (page 6). Processing
                        // therefore comes at step 6 and finish at step 7.
                        if (step == 4)
                        {
                            {
                                frmMain.myForm.cntrlFormat.Init();
                                frmMain.myForm.btnBack.Enabled = true;
                                frmMain.myForm.btnNext.Enabled = true;

                                frmMain.myForm.wizard.ViewPage = 5;
                                return step;
                            }
                        }
                        if (step == 5) // confirm device
                        {
                            frmMain.myForm.cntrlConfirm.Init();
                            frmMain.myForm.btnBack.Enabled = true;
                            // Next starts disabled on the confirmation page.
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 6;
                            return step;
                        }
                        if (step == 6)
                        {
                            frmMain.myForm.processing.Init();
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 3;
                            return step;
                        }
                        if (step == 7)
                        {
                            frmMain.myForm.cntrlFinish.Init();
                            frmMain.myForm.btnBack.Enabled = false ;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 7;
                            return step;
                        }
                        break;
                #endregion
                #region Files
                case frmMain.Mode.Files:
                        if (step == 2)
                        {
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.cntrlFiles.Visible = true;
                            frmMain.myForm.cntrlDisk.Visible = false;
                            
                            // directnext tells the file selector whether it was reached by Next or
                            // by Back.
                            frmMain.myForm.cntrlFiles.Init(directnext);

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            return step;
                        }
                        if (step == 3)
                        {
                            frmMain.myForm.btnBack.Enabled = true;
                            frmMain.myForm.btnNext.Enabled = true;

                            frmMain.myForm.wizard.ViewPage = step - 1;
                            frmMain.myForm.algoritm.Init();
                            return step;
                        }
                        // In Files mode, step 4 shows preview page 4 with both buttons disabled;
                        // processing follows at step 5 and finish at step 6.
                        if (step == 4) // Files to destroy
                        {
                            frmMain.myForm.wizard.ViewPage = 4;
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.filesPreview.Init();
                            return step;
                        }
                        if (step == 5)
                        {
                            frmMain.myForm.processing.Init();
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                             frmMain.myForm.wizard.ViewPage = 3;
                            return step;
                        }
                        if (step == 6)
                        {
                            frmMain.myForm.cntrlFinish.Init();
                            frmMain.myForm.btnBack.Enabled = false;
                            frmMain.myForm.btnNext.Enabled = false;

                            frmMain.myForm.wizard.ViewPage = 7;
                            return step;
                        }
                        break;
                #endregion
                // An unmatched mode, or a step number with no branch in its mode, changes no page
                // and no buttons.
                default:
                    break;
            }
            // Reached by fall-through, it returns the requested step unchanged.
            return step;
        }
    }
}
