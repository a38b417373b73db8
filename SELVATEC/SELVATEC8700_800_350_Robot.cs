/*
 * Loads one robot model's label and limit figures into the inherited RbtDa data when the object is
 * constructed, so the shared RobotCalc checks run against this model's numbers.
 */
using RobotInterface;
using RobotCalcPST;
namespace SELVATEC
{
    /// <summary>
    /// Fixed limit data for the SELVATEC 8700-800/3.5 model; the shared RobotCalc logic reads these
    /// RbtDa values to check a payload and tool.
    /// </summary>
    public class SELVATEC8700_800_350_Robot : RobotCalc
  {
    /// <summary>
    /// The assignments run after base(), so any values the base constructor gave these RbtDa fields
    /// are overwritten.
    /// </summary>
    public SELVATEC8700_800_350_Robot()
      : base()
    {
      _rbInfo = "SELVATEC 8700-800/3.5";
      RbtDa.L_tilthus = 0.31;
      RbtDa.T5a_stat = 6042.96;
      RbtDa.T6b_stat = 2472.12;
      RbtDa.T6c_stat = 2746.8;
      RbtDa.Acc5a = 4;
      RbtDa.Acc6b = 4;
      RbtDa.Acc6c = 4;
      RbtDa.phi5 = 45.0;
      RbtDa.J0_xy = 100;
      RbtDa.J0_z = 100;
      RbtDa.T5a_acc = 6570.2979944390556;
      RbtDa.T6b_acc = 2465.5728159068882;
      RbtDa.T6c_acc = 2734.2809065632068;
      RbtDa.phi3 = 63.0;
      RbtDa.L3 = 0.9458480096142264;
      RbtDa.T3_arm = -1417.1096869564518;
      RbtDa.T3_arm_limit = 0;
      RbtDa.T3_max = 12360.828165603236;
      RbtDa.L_uarm = 1.58;
      RbtDa.phi2a = 47.0;
      RbtDa.T2a_damp = -14261.7;
      RbtDa.T2a_arm = 14273.14918226782;
      RbtDa.T2a_arm_limit = 0;
      RbtDa.T2a_max = 10213.701676188869;
      RbtDa.phi2b = 46.0;
      RbtDa.T2b_damp = -13876.7;
      RbtDa.T2b_arm = 14045.194266613327;
      RbtDa.T2b_arm_limit = 0;
      RbtDa.T2b_max = 10203.155000173355;
      // Equal to T2a_max, the larger of T2a_max (10213.70) and T2b_max (10203.16); keep it
      // matching if either of those changes.
      RbtDa.T2_max = 10213.701676188869;
      RbtDa.J5_max = 1100;
      RbtDa.J6_max = 725;
      RbtDa.THW_max = 900;
      RbtDa.THW_min = 50;
      RbtDa.wrist_THW_max_0 = 0;
      RbtDa.wrist_THW_max_5 = 0;
      RbtDa.wrist_THW_max_20 = 0;
      RbtDa.wrist_phi_min = 0.017453292519943295;
      RbtDa.wrist_Mmax_tilt = 1000.0;
      // These two repeat T6b_stat and T5a_stat, and the two acceleration entries below repeat
      // T5a_acc and T6b_acc; keep the copies in step.
      RbtDa.wrist_T6_tilt = 2472.12;
      RbtDa.wrist_T5_tilt = 6042.96;
      RbtDa.wrist_T3_tilt = 11946.565228154194;
      RbtDa.wrist_T2a_tilt = 11339.236855188095;
      RbtDa.wrist_T2b_tilt = 11152.967924200186;
      RbtDa.wrist_Mcent_max = 1994.1768;
      RbtDa.wrist_Tacc5_tilt = 6570.2979944390556;
      RbtDa.wrist_Tacc6_tilt = 2465.5728159068882;
      RbtDa.wrist_reach = 3.5;
      RbtDa.wrist_hast_ax1 = 50;
      RbtDa.wrist_hast_procent = 0.9;
      RbtDa.wrist_Jlimit_5 = 1200;
      RbtDa.wrist_Jlimit_6 = 800;
      RbtDa.wrist_acc5_tilt = 0.8;
      RbtDa.wrist_acc6_tilt = 2.0;
      // Same angles as phi2a and phi2b above.
      RbtDa.wrist_phi2a = 47.0;
      RbtDa.wrist_phi2b = 46.0;
      RbtDa.wrist_L3_2b = 0.9252235958666307;
      // T4_stat equals T5a_stat and Lof_oarm equals L_tilthus, both copied figures.
      RbtDa.T4_stat = 6042.96;
      RbtDa.Lof_oarm = 0.31;
    }
  }
}
