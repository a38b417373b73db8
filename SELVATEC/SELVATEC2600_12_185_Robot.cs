/*
 * Builds one fixed parameter set for a single arm model. The constructor writes constants into the
 * inherited RbtDa record and the _rbInfo label. Apart from two sums and one unit conversion it
 * does no arithmetic, and nothing here reads the values back.
 */
namespace SELVATEC
{

    /// <summary>
    /// Data-only model for the SELVATEC2600-12/1.85 arm; all load checking lives in the shared RobotCalc
    /// base, which reads these RbtDa fields.
    /// </summary>
    public class SELVATEC2600_12_185_Robot : RobotCalc.RobotCalc
    {
        /// <summary>
        /// Takes no input, so every instance carries identical values; each field is assigned once,
        /// so the order of the assignments does not matter.
        /// </summary>
        public SELVATEC2600_12_185_Robot()
        {
            _rbInfo = "SELVATEC2600-12/1.85";
            RbtDa.L_tilthus = 0.085;
            // The sum 10.0062 + 11.7720 = 21.7782 recurs in wrist_T5_tilt, and 10.0062 alone
            // recurs in T6b_stat, T6c_stat and wrist_T6_tilt; edit them together or they stop
            // matching.
            RbtDa.T5a_stat = 10.0062 + 11.7720;
            RbtDa.T6b_stat = 10.0062;
            RbtDa.T6c_stat = 10.0062;
            RbtDa.Acc5a = 10.0;
            RbtDa.Acc6b = 10.0;
            RbtDa.Acc6c = 10.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.2;
            RbtDa.J0_z = 0.2;
            RbtDa.T5a_acc = 21.5065129020369;
            RbtDa.T6b_acc = 9.94245187390883;
            RbtDa.T6c_acc = 9.94245187390883;
            RbtDa.phi3 = 23.0;
            // Same value as wrist_L3_2b below, just as T5a_acc and T6b_acc repeat in
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt.
            RbtDa.L3 = 0.776735438270957;
            RbtDa.T3_arm = 147.862580386448;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 305.072292893791;

            RbtDa.L_uarm = 0.9;
            RbtDa.phi2a = 90.0;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 840.349303186448;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 1200.62601569379;
            RbtDa.phi2b = 90.0;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 840.349303186448;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 1200.62601569379;
            // Equal to both T2a_max and T2b_max above.
            RbtDa.T2_max = 1200.62601569379;
            RbtDa.J5_max = 2.0;
            RbtDa.J6_max = 1.0;
            RbtDa.THW_max = 17.0;
            RbtDa.THW_min = 2.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // 1 × π / 180 ≈ 0.017453, so this field holds radians, while phi5, phi3 and phi2a are
            // stored as unconverted numbers.
            RbtDa.wrist_phi_min = 1.0 * System.Math.PI / 180.0;
            RbtDa.wrist_Mmax_tilt = 20.0;
            RbtDa.wrist_T6_tilt = 10.0062;
            RbtDa.wrist_T5_tilt = 10.0062 + 11.7720;
            RbtDa.wrist_T3_tilt = 157.209712507343;
            RbtDa.wrist_T2a_tilt = 360.276712507343;
            RbtDa.wrist_T2b_tilt = 360.276712507343;
            RbtDa.wrist_Mcent_max = 21.7782;
            RbtDa.wrist_Tacc5_tilt = 21.5065129020369;
            RbtDa.wrist_Tacc6_tilt = 9.94245187390883;
            RbtDa.wrist_reach = 1.85;
            RbtDa.wrist_hast_ax1 = 175.0;
            RbtDa.wrist_hast_procent = 0.67;
            // These two repeat J5_max and J6_max.
            RbtDa.wrist_Jlimit_5 = 2.0;
            RbtDa.wrist_Jlimit_6 = 1.0;
            RbtDa.wrist_acc5_tilt = 5.0;
            RbtDa.wrist_acc6_tilt = 2.0;
            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 90.0;
            RbtDa.wrist_L3_2b = 0.776735438270957;
            RbtDa.T4_stat = 22.7592;

            RbtDa.Lof_oarm = 0.115;

        }
    }
}
