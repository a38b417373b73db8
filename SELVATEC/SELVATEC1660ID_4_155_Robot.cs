using RobotCalc;
using RobotInterface;

namespace SELVATEC{
    /// <summary>
    /// Model-specific limits for the shared RobotCalc checks; this subclass only fills in values,
    /// and every load check runs in the base class.
    /// </summary>
    public class SELVATEC1660ID_4_155_Robot: RobotCalc.RobotCalc{
        /// <summary>
        /// The base constructor runs first, so each value assigned here replaces whatever the base
        /// class set for the same field.
        /// </summary>
        public SELVATEC1660ID_4_155_Robot ():
			base(){
            // Display name of the arm model; it does not select any of the values below.
            this._rbInfo = "SELVATEC1660ID-4/1.55";
            RbtDa.L_tilthus = 0.135;//[m]
            RbtDa.T5a_stat = 9.6138;//[Nm]
            RbtDa.T6b_stat = 3.41388;//[Nm]
            RbtDa.T6c_stat = 3.924;//[Nm]
            RbtDa.Acc5a = 55;//[deg/s2]
            RbtDa.Acc6b = 10;//[deg/s2]
            RbtDa.Acc6c = 10;//[deg/s2]
            RbtDa.phi5 = 45;//[deg]
            RbtDa.J0_xy = 0.012;//[kgm2]
            RbtDa.J0_z = 0.012;//[kgm2]
            RbtDa.T5a_acc = 20.6634831729712;//[Nm]
            RbtDa.T6b_acc = 2.83673769815713;//[Nm]
            RbtDa.T6c_acc = 3.29468700937601;//[Nm]
            RbtDa.phi3 = 11;//[deg]
            RbtDa.L3 = 0.686492954781598;//[m]
            RbtDa.T3_arm = 100.99060112902;//[Nm]
            // Zero arm-torque limits here and on the axis-2 lines are kept as written; the code
            // gives no sign that zero means "no limit".
            RbtDa.T3_arm_limit = 0;//[Nm]
            RbtDa.T3_max = 145.628717251511;//[Nm]
            RbtDa.L_uarm = 0.7;//[m]
            RbtDa.phi2a = 90;//[deg]
            RbtDa.T2a_damp = 0;//[Nm/rad/s]
            RbtDa.T2a_arm = 478.56981008902;//[Nm]
            RbtDa.T2a_arm_limit = 0;//[-]
            RbtDa.T2a_max = 633.079926211511;//[Nm]
            RbtDa.phi2b = 90;//[deg]
            RbtDa.T2b_damp = 0;//[Nm/rad/s]
            RbtDa.T2b_arm = 478.56981008902;//[Nm]
            RbtDa.T2b_arm_limit = 0;//[-]
            RbtDa.T2b_max = 633.079926211511;//[Nm]
            // Matches T2a_max and T2b_max; all three must change together when the axis-2 limit
            // changes.
            RbtDa.T2_max = 633.079926211511;//[Nm]
            RbtDa.J5_max = 0.6;//[kgm2]
            RbtDa.J6_max = 0.24;//[kgm2]
            RbtDa.THW_max = 4.2;//[m/s]
            RbtDa.THW_min = 2;//[m/s]
            RbtDa.wrist_THW_max_0 = 0;//[m/s]
            RbtDa.wrist_THW_max_5 = 0;//[m/s]
            RbtDa.wrist_THW_max_20 = 0;//[m/s]
            // Stored in radians, unlike the degree angles above; 0.01745 rad is one degree.
            RbtDa.wrist_phi_min = 0.0174532925199433;//[rad]
            RbtDa.wrist_Mmax_tilt = 4.5;//[Nm]
            RbtDa.wrist_T6_tilt = 3.41388;//[Nm]
            RbtDa.wrist_T5_tilt = 9.6138;//[Nm]
            RbtDa.wrist_T3_tilt = 44.6381161224916;//[Nm]
            RbtDa.wrist_T2a_tilt = 154.510116122492;//[Nm]
            RbtDa.wrist_T2b_tilt = 154.510116122492;//[Nm]
            RbtDa.wrist_Mcent_max = 8.65242;//[Nm]
            RbtDa.wrist_Tacc5_tilt = 20.6634831729712;//[Nm]
            RbtDa.wrist_Tacc6_tilt = 2.83673769815713;//[Nm]
            RbtDa.wrist_reach = 1.54;//[m]
            RbtDa.wrist_hast_ax1 = 180;//[deg]
            RbtDa.wrist_hast_procent = 0.75;//[-]
            RbtDa.wrist_Jlimit_5 = 0.6;//[kgm2]
            RbtDa.wrist_Jlimit_6 = 0.24;//[kgm2]
            RbtDa.wrist_acc5_tilt = 10;//[deg/s2]
            RbtDa.wrist_acc6_tilt = 2;//[deg/s2]
            RbtDa.wrist_phi2a = 90;//[deg]
            RbtDa.wrist_phi2b = 90;//[deg]
            // Same value as L3; keep the two equal when the arm length changes.
            RbtDa.wrist_L3_2b = 0.686492954781598;//[m]
            RbtDa.T4_stat = 9.6138;//[Nm]
            RbtDa.Lof_oarm = 0.11;//[m]
            
		}
	}
}
