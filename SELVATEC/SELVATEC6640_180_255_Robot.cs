/*
 * Sets up one fixed robot model on top of the RobotCalc calculation base. The constructor runs the
 * base constructor first and then writes a fixed table of limits, angles, lengths and torques into
 * RbtDa. Any value the base gave these fields is therefore replaced, and no calculation happens
 * here.
 */
namespace SELVATEC
{
    // =======================================================================
    // Class: SELVATEC6640_180_255_Robot
    // -----------------------------------------------------------------------
    //  Klass för den aktuella roboten
    // -----------------------------------------------------------------------
    public class SELVATEC6640_180_255_Robot : global::RobotCalc.RobotCalc
    {
        /// <summary>
        /// Takes no arguments, so every instance gets the same identifying text and the same data
        /// values.
        /// </summary>
        public SELVATEC6640_180_255_Robot()
            : base()
        {
            // The trailing 2.55 in this label matches the wrist_reach value set further down.
            _rbInfo = "SELVATEC6640-180/2.55";

            
            // ========================================================================
            //   Inputs from data file for Robot library SELVATEC6640-180/2.55
            // ========================================================================
            RbtDa.L_tilthus = 0.2;

            RbtDa.T4_stat = 961.38;
            // Same value as T4_stat.
            RbtDa.T5a_stat = 961.38;
            RbtDa.T6b_stat = 373.393125;
            RbtDa.T6c_stat = 429.1875;
            RbtDa.Acc5a = 8;
            RbtDa.Acc6b = 8;
            RbtDa.Acc6c = 11;
            RbtDa.phi5 = 45;
            RbtDa.J0_xy = 15;
            RbtDa.J0_z = 15;

            // Axel 3, arm *************************************
            RbtDa.T5a_acc = 1238.83831729712;
            RbtDa.T6b_acc = 450.257560735936;
            RbtDa.T6c_acc = 588.793891650501;
            RbtDa.phi3 = 18;
            RbtDa.L3 = 1.1483854687422;
            RbtDa.T3_arm = 1296.55072512985;
            RbtDa.T3_arm_limit = 0;
            RbtDa.T3_max = 4476.6479013865;

            // Axel 2a, arm *************************************
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 22;
            RbtDa.T2a_damp = -1916.45834262152;
            RbtDa.T2a_arm = 2996.17454155865;
            RbtDa.T2a_arm_limit = 0;
            RbtDa.T2a_max = 5148.67755875985;

            // Axel 2b, arm *************************************
            RbtDa.phi2b = -65;
            RbtDa.T2b_damp = 7441.70132632236;
            RbtDa.T2b_arm = -2984.58717346732;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 5729.74559750937;

            // Axel 2, arm *************************************
            RbtDa.T2_max = 5729.74559750937;

            // Maximalt vridningsutslag
            RbtDa.J5_max = 195;
            RbtDa.J6_max = 145;
            RbtDa.THW_max = 215;
            RbtDa.THW_min = 30;

            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // This is the only non-integer angle in the table: 0.01745… equals π/180, while every
            // phi field is a whole number.
            RbtDa.wrist_phi_min = 0.0174532925199433;

            // Maxkraft pga Mmax i tex LOAD_ARM06_201
            RbtDa.wrist_Mmax_tilt = 251;

            // The wrist block repeats earlier values: wrist_T6_tilt equals T6b_stat, wrist_T5_tilt
            // equals T5a_stat, and the two Tacc tilt values below equal T5a_acc and T6b_acc.
            RbtDa.wrist_T6_tilt = 373.393125;
            RbtDa.wrist_T5_tilt = 961.38;
            RbtDa.wrist_T3_tilt = 3180.09717625665;
            RbtDa.wrist_T2a_tilt = 4068.96135982272;
            RbtDa.wrist_T2b_tilt = 1272.63144465434;
            RbtDa.wrist_Mcent_max = 865.242;
            RbtDa.wrist_Tacc5_tilt = 1238.83831729712;
            RbtDa.wrist_Tacc6_tilt = 450.257560735936;
            RbtDa.wrist_reach = 2.55;
            RbtDa.wrist_hast_ax1 = 100;
            RbtDa.wrist_hast_procent = 1;
            // wrist_Jlimit_5 equals THW_max (215) and wrist_Jlimit_6 equals J5_max (195), so these
            // indices do not pair with J5_max and J6_max directly.
            RbtDa.wrist_Jlimit_5 = 215;
            RbtDa.wrist_Jlimit_6 = 195;

            RbtDa.wrist_acc5_tilt = 2.42;
            RbtDa.wrist_acc6_tilt = 2;

            // These are the same angles as phi2a and phi2b, kept as separate fields, so editing
            // one pair without the other lets them diverge.
            RbtDa.wrist_phi2a = 22;
            RbtDa.wrist_phi2b = -65;
            RbtDa.wrist_L3_2b = 1.15558359111935;

            // ========================================================================
        }
    }
}
