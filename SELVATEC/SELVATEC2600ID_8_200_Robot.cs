/*
 * Configures one fixed robot model for the RobotCalc.RobotCalc base class. The constructor sets an
 * info string and assigns constant parameters to RbtDa, and nothing else in the class changes
 * them.
 */
namespace SELVATEC
{
    public class SELVATEC2600ID_8_200_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// The base constructor runs before these assignments, so any value it gives the same RbtDa
        /// fields is overwritten here.
        /// </summary>
        public SELVATEC2600ID_8_200_Robot() : base()
        {
            base._rbInfo = "SELVATEC2600ID-8/2.00";
            RbtDa.L_tilthus = 0.2;
            RbtDa.T5a_stat = 31.392;
            RbtDa.T6b_stat = 10.2024;
            RbtDa.T6c_stat = 10.2024;
            RbtDa.Acc5a = 8d;
            RbtDa.Acc6b = 8d;
            RbtDa.Acc6c = 8d;
            RbtDa.phi5 = 45d;
            RbtDa.J0_xy = 0.2;
            RbtDa.J0_z = 0.2;
            RbtDa.T5a_acc = 34.0374960750081;
            RbtDa.T6b_acc = 9.89578622437763;
            RbtDa.T6c_acc = 9.89578622437763;
            RbtDa.phi3 = 9.08551219904428;
            RbtDa.L3 = 0.949917891188496;
            RbtDa.T3_arm = 180.269860425397;
            RbtDa.T3_arm_limit = 0d;
            RbtDa.T3_max = 322.068971116598;
            RbtDa.L_uarm = 0.9;
            RbtDa.phi2a = 90d;
            RbtDa.T2a_damp = 0d;
            RbtDa.T2a_arm = 889.531683225398;
            RbtDa.T2a_arm_limit = 0d;
            RbtDa.T2a_max = 1243.2267939166;
            RbtDa.phi2b = 90d;
            RbtDa.T2b_damp = 0d;
            RbtDa.T2b_arm = 891.584502052836;
            RbtDa.T2b_arm_limit = 0d;
            RbtDa.T2b_max = 1249.44622624394;
            // Equals T2b_max, the larger of the two limits: 1249.446 against 1243.227 for T2a_max.
            RbtDa.T2_max = 1249.44622624394;
            RbtDa.J5_max = 2d;
            RbtDa.J6_max = 1d;
            RbtDa.THW_max = 9d;
            RbtDa.THW_min = 1d;
            RbtDa.wrist_THW_max_0 = 0d;
            RbtDa.wrist_THW_max_5 = 0d;
            RbtDa.wrist_THW_max_20 = 0d;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 14d;
            // The wrist tilt entries repeat earlier values: T6b_stat 10.2024 here, T5a_stat 31.392
            // on the next line and for wrist_Mcent_max, and T5a_acc and T6b_acc below. Editing one
            // value leaves its copy unchanged.
            RbtDa.wrist_T6_tilt = 10.2024;
            RbtDa.wrist_T5_tilt = 31.392;
            RbtDa.wrist_T3_tilt = 141.7991106912;
            RbtDa.wrist_T2a_tilt = 353.6951106912;
            RbtDa.wrist_T2b_tilt = 357.861724191104;
            RbtDa.wrist_Mcent_max = 31.392;
            RbtDa.wrist_Tacc5_tilt = 34.0374960750081;
            RbtDa.wrist_Tacc6_tilt = 9.89578622437763;
            RbtDa.wrist_reach = 2d;
            RbtDa.wrist_hast_ax1 = 175d;
            RbtDa.wrist_hast_procent = 0.7;
            // These limits match J5_max 2 and J6_max 1 set above.
            RbtDa.wrist_Jlimit_5 = 2d;
            RbtDa.wrist_Jlimit_6 = 1d;
            RbtDa.wrist_acc5_tilt = 6d;
            RbtDa.wrist_acc6_tilt = 2d;
            RbtDa.wrist_phi2a = 90d;
            RbtDa.wrist_phi2b = 90d;
            RbtDa.wrist_L3_2b = 0.938443561441096;
            RbtDa.T4_stat = 32.373;
            RbtDa.Lof_oarm = 0.15;
        }
    }
}
