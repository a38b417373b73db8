/*
 * Defines one robot model as a subclass of RobotCalc whose only code is a constructor that fills
 * in fixed parameters. It stores a descriptive text in _rbInfo and assigns literal numeric values
 * to fields of the inherited RbtDa object. Nothing is computed here, so every value is a constant
 * set once per instance.
 */
using RobotInterface;
using RobotCalcPST;
namespace SELVATEC
{
    public class SELVATEC8700_LeanID_475_420_Robot
      : RobotCalc
    {
      /// <summary>
      /// Only assigns fields, so changing a number here changes every instance of this model.
      /// </summary>
      public SELVATEC8700_LeanID_475_420_Robot()
      {
        _rbInfo = "SELVATEC 8700-475/4.2 LeanID";
        RbtDa.L_tilthus = 0.505;
        RbtDa.T5a_stat = 5438.664;
        RbtDa.T6b_stat = 2178.2124;
        RbtDa.T6c_stat = 2410.9056;
        RbtDa.Acc5a = 4.0;
        RbtDa.Acc6b = 4.0;
        RbtDa.Acc6c = 4.0;
        RbtDa.phi5 = 45.0;
        RbtDa.J0_xy = 100.0;
        RbtDa.J0_z = 100.0;
        RbtDa.T5a_acc = 7319.30979499515;
        RbtDa.T6b_acc = 2433.24637490462;
        RbtDa.T6c_acc = 2708.74747456062;
        RbtDa.phi3 = 41.0;
        RbtDa.L3 = 1.84487163597159;
        RbtDa.T3_arm = -1550.91538343221;
        RbtDa.T3_arm_limit = 0.0;
        RbtDa.T3_max = 11795.6440453685;
        RbtDa.L_uarm = 1.58;
        RbtDa.phi2a = 39.0;
        RbtDa.T2a_damp = -11162.4;
        RbtDa.T2a_arm = 13146.2063340981;
        RbtDa.T2a_arm_limit = 0.0;
        RbtDa.T2a_max = 7303.4407123996;
        RbtDa.phi2b = 44.0;
        RbtDa.T2b_damp = -13104.0;
        RbtDa.T2b_arm = 14473.3091804463;
        RbtDa.T2b_arm_limit = 0.0;
        RbtDa.T2b_max = 7241.24436834638;
        // T2_max repeats T2a_max, the larger of T2a_max (7303.44) and T2b_max (7241.24).
        RbtDa.T2_max = 7303.4407123996;
        RbtDa.J5_max = 1100.0;
        RbtDa.J6_max = 725.0;
        RbtDa.THW_max = 510.0;
        RbtDa.THW_min = 50.0;
        RbtDa.wrist_THW_max_0 = 0.0;
        RbtDa.wrist_THW_max_5 = 0.0;
        RbtDa.wrist_THW_max_20 = 0.0;
        // 0.0174532925199433 is π/180, one degree in radians.
        RbtDa.wrist_phi_min = 0.0174532925199433;
        RbtDa.wrist_Mmax_tilt = 660.0;
        // wrist_T6_tilt repeats T6b_stat, and wrist_Tacc5_tilt and wrist_Tacc6_tilt below repeat
        // T5a_acc and T6b_acc, so editing one of a pair may call for a matching edit to the other.
        RbtDa.wrist_T6_tilt = 2178.2124;
        RbtDa.wrist_T5_tilt = 5166.7308;
        RbtDa.wrist_T3_tilt = 13504.8251817923;
        RbtDa.wrist_T2a_tilt = 6785.06792348679;
        RbtDa.wrist_T2b_tilt = 7489.51455286579;
        RbtDa.wrist_Mcent_max = 1705.021164;
        RbtDa.wrist_Tacc5_tilt = 7319.30979499515;
        RbtDa.wrist_Tacc6_tilt = 2433.24637490462;
        RbtDa.wrist_reach = 4.2;
        RbtDa.wrist_hast_ax1 = 50.0;
        RbtDa.wrist_hast_procent = 0.9;
        RbtDa.wrist_Jlimit_5 = 1200.0;
        RbtDa.wrist_Jlimit_6 = 800.0;
        RbtDa.wrist_acc5_tilt = 0.8;
        RbtDa.wrist_acc6_tilt = 2.0;
        // wrist_phi2a and wrist_phi2b hold the same 39.0 and 44.0 as phi2a and phi2b.
        RbtDa.wrist_phi2a = 39.0;
        RbtDa.wrist_phi2b = 44.0;
        RbtDa.wrist_L3_2b = 2.05258884530455;
        RbtDa.T4_stat = 5473.98;
        RbtDa.Lof_oarm = 0.31;
      }
    }
}
