/*
 * Sets up one robot model for the RobotCalc calculations: the constructor writes a label into
 * _rbInfo and fixed values into the inherited RbtDa. The base constructor runs first, so these
 * assignments replace anything it put in those fields.
 */
namespace SELVATEC
{
  public class SELVATEC6600_225_255_Robot : RobotCalc.RobotCalc
  {
    public SELVATEC6600_225_255_Robot() 
    { 
      // The number after the slash matches wrist_reach below (2.55), so changing one without the
      // other leaves them out of step.
      this._rbInfo = "SELVATEC6600-225/2.55";
      this.RbtDa.L_tilthus = 0.20000000E+00;
      this.RbtDa.T4_stat = 0.13243500E+04;
      // T5a_stat repeats T4_stat, and wrist_T5_tilt repeats the same value again.
      this.RbtDa.T5a_stat = 0.13243500E+04;
      this.RbtDa.T6b_stat = 0.56550000E+03;
      this.RbtDa.T6c_stat = 0.65000000E+03;
      this.RbtDa.Acc5a = 0.80000000E+01;
      this.RbtDa.Acc6b = 0.80000000E+01;
      this.RbtDa.Acc6c = 0.11000000E+02;
      this.RbtDa.phi5 = 0.45000000E+02;
      this.RbtDa.J0_xy = 0.15000000E+02;
      this.RbtDa.J0_z = 0.15000000E+02;
      this.RbtDa.T5a_acc = 0.17044600E+04;
      this.RbtDa.T6b_acc = 0.63802000E+03;
      this.RbtDa.T6c_acc = 0.83925000E+03;
      this.RbtDa.phi3 = 0.16000000E+02;
      this.RbtDa.L3 = 0.11530000E+01;
      this.RbtDa.T3_arm = 0.13779800E+04;
      // All three *_arm_limit fields are set to zero for this model.
      this.RbtDa.T3_arm_limit = 0.00000000E+00;
      this.RbtDa.T3_max = 0.53926500E+04;
      this.RbtDa.L_uarm = 0.10750000E+01;
      this.RbtDa.phi2a = 0.32000000E+02;
      this.RbtDa.T2a_damp = -0.35345000E+04;
      this.RbtDa.T2a_arm = 0.38885000E+04;
      this.RbtDa.T2a_arm_limit = 0.00000000E+00;
      this.RbtDa.T2a_max = 0.57937100E+04;
      this.RbtDa.phi2b = -0.65000000E+02;
      this.RbtDa.T2b_damp = 0.69291000E+04;
      this.RbtDa.T2b_arm = -0.30900300E+04;
      this.RbtDa.T2b_arm_limit = 0.00000000E+00;
      this.RbtDa.T2b_max = 0.55625000E+04;
      // T2_max equals T2a_max, which is the larger of T2a_max and T2b_max.
      this.RbtDa.T2_max = 0.57937100E+04;
      this.RbtDa.J5_max = 0.25000000E+03;
      this.RbtDa.J6_max = 0.18500000E+03;
      this.RbtDa.THW_max = 0.26000000E+03;
      this.RbtDa.THW_min = 0.30000000E+02;
      this.RbtDa.wrist_THW_max_0 = 0.00000000E+00;
      this.RbtDa.wrist_THW_max_5 = 0.00000000E+00;
      this.RbtDa.wrist_THW_max_20 = 0.00000000E+00;
      this.RbtDa.wrist_phi_min = 0.01745000E+00;
      this.RbtDa.wrist_Mmax_tilt = 0.31000000E+03;
      // These two copy T6b_stat and T5a_stat, so a change to a static value should be checked
      // against these copies.
      this.RbtDa.wrist_T6_tilt = 0.56550000E+03;
      this.RbtDa.wrist_T5_tilt = 0.13243500E+04;
      this.RbtDa.wrist_T3_tilt = 0.40146700E+04;
      this.RbtDa.wrist_T2a_tilt = 0.54397100E+04;
      this.RbtDa.wrist_T2b_tilt = 0.17234300E+04;
      this.RbtDa.wrist_Mcent_max = 0.11919200E+04;
      // These match T5a_acc and T6b_acc but carry more digits, so the pairs differ slightly.
      this.RbtDa.wrist_Tacc5_tilt = 0.1704456866E+04;
      this.RbtDa.wrist_Tacc6_tilt = 0.6380191423E+03;
      this.RbtDa.wrist_reach = 0.25500000E+01;
      this.RbtDa.wrist_hast_ax1 = 0.10000000E+03;
      this.RbtDa.wrist_hast_procent = 0.10000000E+01;
      this.RbtDa.wrist_Jlimit_5 = 0.27500000E+03;
      this.RbtDa.wrist_Jlimit_6 = 0.25000000E+03;
      this.RbtDa.wrist_acc5_tilt = 0.24200000E+01;
      this.RbtDa.wrist_acc6_tilt = 0.20000000E+01;
      // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b.
      this.RbtDa.wrist_phi2a = 0.32000000E+02;
      this.RbtDa.wrist_phi2b = -0.65000000E+02;
      this.RbtDa.wrist_L3_2b = 0.11550000E+01;
    }
  }
}
