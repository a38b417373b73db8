/*
 * Sets up one robot model on top of the shared RobotCalc base class. The constructor runs the base
 * constructor first. It then sets the model label and overwrites a fixed list of parameters on the
 * inherited RbtDa object with constant values.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC2600_20_165_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// These assignments run after base(), so they replace whatever the base constructor put on
        /// RbtDa. RbtDa must already be non-null at that point, or the first assignment throws.
        /// </summary>
        public SELVATEC2600_20_165_Robot()
            : base()
        {
            _rbInfo = "SELVATEC2600-20/1.65";

            RbtDa.L_tilthus = 0.085;
            // The value 36.297 is repeated in wrist_T5_tilt and wrist_Mcent_max, and 16.677 is
            // repeated in T6c_stat and wrist_T6_tilt. If you edit one copy, check the others.
            RbtDa.T5a_stat = 36.297;
            RbtDa.T6b_stat = 16.677;
            RbtDa.T6c_stat = 16.677;
            RbtDa.Acc5a = 10;
            RbtDa.Acc6b = 10;
            RbtDa.Acc6c = 10;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 0.2;
            RbtDa.J0_z = 0.2;
            RbtDa.T5a_acc = 34.5108548367281;
            RbtDa.T6b_acc = 15.2374197898481;
            RbtDa.T6c_acc = 15.2374197898481;
            RbtDa.phi3 = 18;
            RbtDa.L3 = 0.791626884807766;
            RbtDa.T3_arm = 148.345152870761;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 381.963112645494;
            RbtDa.L_uarm = 0.7;
            RbtDa.phi2a = 89;
            RbtDa.T2a_damp = 0;
            RbtDa.T2a_arm = 670.313071570681;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 1116.77560914722;
            RbtDa.phi2b = 89;
            RbtDa.T2b_damp = 0;
            RbtDa.T2b_arm = 670.313071570681;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 1116.77560914722;
            // T2_max holds the same number as T2a_max and T2b_max.
            RbtDa.T2_max = 1116.77560914722;
            RbtDa.J5_max = 2;
            RbtDa.J6_max = 1;
            RbtDa.THW_max = 26;
            RbtDa.THW_min = 2;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // This equals pi/180, which is one degree in radians.
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 29;
            RbtDa.wrist_T6_tilt = 16.677;
            RbtDa.wrist_T5_tilt = 36.297;
            RbtDa.wrist_T3_tilt = 233.617959774732;
            RbtDa.wrist_T2a_tilt = 446.462537576539;
            RbtDa.wrist_T2b_tilt = 446.462537576539;
            RbtDa.wrist_Mcent_max = 36.297;
            RbtDa.wrist_Tacc5_tilt = 34.5108548367281;
            RbtDa.wrist_Tacc6_tilt = 15.2374197898481;
            RbtDa.wrist_reach = 1.65;
            RbtDa.wrist_hast_ax1 = 175;
            RbtDa.wrist_hast_procent = 0.7;
            RbtDa.wrist_Jlimit_5 = 2;
            RbtDa.wrist_Jlimit_6 = 1;
            RbtDa.wrist_acc5_tilt = 5;
            RbtDa.wrist_acc6_tilt = 2;
            RbtDa.wrist_phi2a = 89;
            RbtDa.wrist_phi2b = 89;
            // Same value as L3 above.
            RbtDa.wrist_L3_2b = 0.791626884807766;
            RbtDa.T4_stat = 37.278;
            RbtDa.Lof_oarm = 0.115;
        }
    }
}
