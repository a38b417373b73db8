/*
 * Sets the model name and every listed RbtDa parameter of the RobotCalc base class to fixed
 * numbers when the robot object is constructed. Values that are related to one another are written
 * as separate literals, so nothing here keeps them consistent.
 */
using RobotCalcPST;
using RobotInterface;

namespace SELVATEC
{
  /// <summary>
  /// Parameter set for the SELVATEC2400-10/1.5 model. The constructor only assigns values to fields that
  /// the RobotCalc base class exposes.
  /// </summary>
  public class SELVATEC2400_10_150_Robot : RobotCalc
  {
    /// <summary>
    /// Nothing is recomputed, so changing one value means updating every related field by hand.
    /// </summary>
    public SELVATEC2400_10_150_Robot()
    {
      _rbInfo = "SELVATEC2400-10/1.5";
      RbtDa.L_tilthus = 0.085;
      RbtDa.T5a_stat = 21.7782;
      RbtDa.T6b_stat = 9.94734;
      // T6c_stat matches T6b_stat, just as Acc6c matches Acc6b.
      RbtDa.T6c_stat = 9.94734;
      RbtDa.Acc5a = 25.0;
      RbtDa.Acc6b = 5.5;
      RbtDa.Acc6c = 5.5;
      RbtDa.phi5 = 45.0;
      RbtDa.J0_xy = 0.04;
      RbtDa.J0_z = 0.04;
      RbtDa.T5a_acc = 26.6670129020369;
      RbtDa.T6b_acc = 7.72508806876819;
      RbtDa.T6c_acc = 7.72508806876819;
      RbtDa.phi3 = 27.0;
      RbtDa.L3 = 0.733998643227057;
      RbtDa.T3_arm = 119.369541810186;
      RbtDa.T3_arm_limit = 59.5068378293451;
      // T3_max equals T3_arm plus wrist_T3_tilt: 119.3695 + 167.6914 = 287.0609.
      RbtDa.T3_max = 287.06089992022;
      RbtDa.L_uarm = 0.705;
      RbtDa.phi2a = 90.0;
      RbtDa.T2a_damp = 0.0;
      RbtDa.T2a_arm = 476.6448465;
      RbtDa.T2a_arm_limit = 82.9926;
      // T2a_max is T2a_arm plus twice T2a_arm_limit: 476.6448 + 2 × 82.9926 = 642.6300. That
      // doubled limit is also stored as wrist_T2a_tilt.
      RbtDa.T2a_max = 642.6300465;
      RbtDa.phi2b = 80.0;
      RbtDa.T2b_damp = 0.0;
      RbtDa.T2b_arm = 471.09612656224;
      RbtDa.T2b_arm_limit = 81.731755922641;
      // The 2b values follow the same rule: 471.0961 + 2 × 81.7318 = 634.5596, with 163.4635
      // stored again as wrist_T2b_tilt.
      RbtDa.T2b_max = 634.559638407522;
      // T2_max is the larger of T2a_max and T2b_max.
      RbtDa.T2_max = 642.6300465;
      RbtDa.J5_max = 1.15;
      RbtDa.J6_max = 0.7;
      RbtDa.THW_max = 12.0;
      RbtDa.THW_min = 2.0;
      RbtDa.wrist_THW_max_0 = 0.0;
      RbtDa.wrist_THW_max_5 = 0.0;
      RbtDa.wrist_THW_max_20 = 0.0;
      // 0.0174533 is π/180, which is one degree in radians.
      RbtDa.wrist_phi_min = 0.01745329251994330;
      RbtDa.wrist_Mmax_tilt = 12.0;
      // Several wrist_ fields repeat earlier values (T6b_stat, T5a_stat, T5a_acc, T6b_acc, J5_max,
      // J6_max, phi2a, phi2b), so keep each pair in step.
      RbtDa.wrist_T6_tilt = 9.94734;
      RbtDa.wrist_T5_tilt = 21.7782;
      RbtDa.wrist_T3_tilt = 167.691358110034;
      RbtDa.wrist_T2a_tilt = 165.9852;
      RbtDa.wrist_T2b_tilt = 163.463511845282;
      RbtDa.wrist_Mcent_max = 0.0;
      RbtDa.wrist_Tacc5_tilt = 26.6670129020369;
      RbtDa.wrist_Tacc6_tilt = 7.72508806876819;
      RbtDa.wrist_reach = 1.55;
      RbtDa.wrist_hast_ax1 = 152.8;
      RbtDa.wrist_hast_procent = 0.8;
      RbtDa.wrist_Jlimit_5 = 1.15;
      RbtDa.wrist_Jlimit_6 = 0.7;
      RbtDa.wrist_acc5_tilt = 20.0;
      RbtDa.wrist_acc6_tilt = 2.0;
      RbtDa.wrist_phi2a = 90.0;
      RbtDa.wrist_phi2b = 80.0;
      RbtDa.wrist_L3_2b = 0.694333427759406;
      RbtDa.T4_stat = 24.1326;
      RbtDa.Lof_oarm = 0.135;
    }
  }
}
