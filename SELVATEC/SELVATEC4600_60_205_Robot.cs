/*
 * Configures a RobotCalc subclass with one fixed parameter set. Its parameterless constructor
 * stores an identifying string in the inherited _rbInfo field and assigns literal values to fields
 * of the inherited RbtDa object. Nothing is computed here, so every instance holds the same
 * numbers once construction returns.
 */
namespace SELVATEC {
    using System.Windows.Forms;
    
    /// <summary>
    /// Robot_data: SELVATEC4600-60/2.05
    /// </summary>
    public class SELVATEC4600_60_205_Robot : global::RobotCalc.RobotCalc {
        
        /// <summary>
        /// The base constructor runs before this body, so these assignments replace any values it
        /// set for the same fields.
        /// </summary>
        public SELVATEC4600_60_205_Robot() {
            this._rbInfo = "SELVATEC4600-60/2.05";
            this.RbtDa.L_tilthus = 0.135;
            // T4_stat, T5a_stat and wrist_T5_tilt share one value, and T6b_stat, T6c_stat and
            // wrist_T6_tilt share another. Edit them together or they drift apart.
            this.RbtDa.T4_stat = 197.181;
            this.RbtDa.T5a_stat = 197.181;
            this.RbtDa.T6b_stat = 103.005;
            this.RbtDa.T6c_stat = 103.005;
            this.RbtDa.Acc5a = 15;
            this.RbtDa.Acc6b = 15;
            this.RbtDa.Acc6c = 15;
            this.RbtDa.phi5 = 45;
            this.RbtDa.J0_xy = 2.5;
            this.RbtDa.J0_z = 2.5;
            // These three values are repeated below in wrist_Tacc5_tilt and wrist_Tacc6_tilt.
            this.RbtDa.T5a_acc = 277.930522221145;
            this.RbtDa.T6b_acc = 137.89803399612;
            this.RbtDa.T6c_acc = 137.89803399612;
            this.RbtDa.phi3 = 19;
            this.RbtDa.L3 = 0.964672259605347;
            this.RbtDa.T3_arm = 379.340363287627;
            this.RbtDa.T3_arm_limit = 0;
            this.RbtDa.T3_max = 1184.3603556226;
            this.RbtDa.L_uarm = 0.9;
            // The 2a and 2b groups hold identical values, and T2_max equals both T2a_max and
            // T2b_max.
            this.RbtDa.phi2a = 90;
            this.RbtDa.T2a_damp = 0;
            this.RbtDa.T2a_arm = 1852.61420748763;
            this.RbtDa.T2a_arm_limit = 0;
            this.RbtDa.T2a_max = 3319.8091998226;
            this.RbtDa.phi2b = 90;
            this.RbtDa.T2b_damp = 0;
            this.RbtDa.T2b_arm = 1852.61420748763;
            this.RbtDa.T2b_arm_limit = 0;
            this.RbtDa.T2b_max = 3319.8091998226;
            this.RbtDa.T2_max = 3319.8091998226;
            // J5_max and J6_max equal wrist_Jlimit_5 and wrist_Jlimit_6, which are set further
            // down.
            this.RbtDa.J5_max = 30;
            this.RbtDa.J6_max = 20;
            this.RbtDa.THW_max = 70;
            this.RbtDa.THW_min = 8;
            this.RbtDa.wrist_THW_max_0 = 0;
            this.RbtDa.wrist_THW_max_5 = 0;
            this.RbtDa.wrist_THW_max_20 = 0;
            this.RbtDa.wrist_phi_min = 0.0174532925199433;
            this.RbtDa.wrist_Mmax_tilt = 75.21;
            this.RbtDa.wrist_T6_tilt = 103.005;
            this.RbtDa.wrist_T5_tilt = 197.181;
            this.RbtDa.wrist_T3_tilt = 805.019992334971;
            this.RbtDa.wrist_T2a_tilt = 1531.93134693516;
            this.RbtDa.wrist_T2b_tilt = 1531.93134693516;
            this.RbtDa.wrist_Mcent_max = 207.04005;
            this.RbtDa.wrist_Tacc5_tilt = 277.930522221145;
            this.RbtDa.wrist_Tacc6_tilt = 137.89803399612;
            this.RbtDa.wrist_reach = 2.05;
            this.RbtDa.wrist_hast_ax1 = 175;
            this.RbtDa.wrist_hast_procent = 0.65;
            this.RbtDa.wrist_Jlimit_5 = 30;
            this.RbtDa.wrist_Jlimit_6 = 20;
            this.RbtDa.wrist_acc5_tilt = 2;
            this.RbtDa.wrist_acc6_tilt = 2;
            this.RbtDa.wrist_phi2a = 90;
            this.RbtDa.wrist_phi2b = 90;
            // wrist_L3_2b repeats the L3 value assigned above.
            this.RbtDa.wrist_L3_2b = 0.964672259605347;
            this.RbtDa.Lof_oarm = 0.175;
        }
    }
}
