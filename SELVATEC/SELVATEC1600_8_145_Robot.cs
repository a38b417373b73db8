/*
 * Defines one robot model on top of the RobotCalc base class. Its constructor stores a fixed label
 * in _rbInfo and sets fixed values in the inherited RbtDa parameter set. The base constructor runs
 * first, so these assignments replace any values it gave the same fields.
 */
namespace SELVATEC
{
	public class SELVATEC1600_8_145_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC1600_8_145_Robot() : base()
		{
            	 
    _rbInfo = "SELVATEC1600-8/1.45";
 
    RbtDa.L_tilthus = 0.0649999999999999;
    RbtDa.T4_stat = 11.25329625;
    // T5a_stat is given the same value as T4_stat.
    RbtDa.T5a_stat = 11.25329625;
    RbtDa.T6b_stat = 5.59449585;
    RbtDa.T6c_stat = 6.430455;
    RbtDa.Acc5a = 40.0;
    RbtDa.Acc6b = 40.0;
    RbtDa.Acc6c = 40.0;
    RbtDa.phi5 = 45.0;
    RbtDa.J0_xy = 0.012;
    RbtDa.J0_z = 0.012;
    RbtDa.T5a_acc = 16.4671570890761;
    RbtDa.T6b_acc = 6.420497752855;
    RbtDa.T6c_acc = 7.64901833661494;
    RbtDa.phi3 = 5.0;
    RbtDa.L3 = 0.597716818855047;
    RbtDa.T3_arm = 42.5784060798207;
    RbtDa.T3_arm_limit = 0.0;
    RbtDa.T3_max = 115.048798695004;
    RbtDa.L_uarm = 0.7;
    RbtDa.phi2a = 90.0;
    RbtDa.T2a_damp = 0.0;
    RbtDa.T2a_arm = 353.631482629821;
    RbtDa.T2a_arm_limit = 0.0;
    RbtDa.T2a_max = 522.239875245004;
    RbtDa.phi2b = 90.0;
    RbtDa.T2b_damp = 0.0;
    RbtDa.T2b_arm = 354.22929946665;
    RbtDa.T2b_arm_limit = 0.0;
    RbtDa.T2b_max = 521.95577446665;
    // T2_max equals T2a_max (522.24), the larger of T2a_max and T2b_max (521.96).
    RbtDa.T2_max = 522.239875245004;
    RbtDa.J5_max = 0.53;
    RbtDa.J6_max = 0.39;
    RbtDa.THW_max = 10.0;
    RbtDa.THW_min = 0.5;
    RbtDa.wrist_THW_max_0 = 0.0;
    RbtDa.wrist_THW_max_5 = 0.0;
    RbtDa.wrist_THW_max_20 = 0.0;
    RbtDa.wrist_phi_min = 0.0174532925199433;
    RbtDa.wrist_Mmax_tilt = 12.0;
    // The wrist tilt values copy values set above: wrist_T6_tilt matches T6b_stat, wrist_T5_tilt
    // matches T5a_stat, and wrist_Tacc5_tilt and wrist_Tacc6_tilt match T5a_acc and T6b_acc.
    RbtDa.wrist_T6_tilt = 5.59449585;
    RbtDa.wrist_T5_tilt = 11.25329625;
    RbtDa.wrist_T3_tilt = 72.470392615183;
    RbtDa.wrist_T2a_tilt = 168.608392615183;
    RbtDa.wrist_T2b_tilt = 167.726475;
    RbtDa.wrist_Mcent_max = 10.127966625;
    RbtDa.wrist_Tacc5_tilt = 16.4671570890761;
    RbtDa.wrist_Tacc6_tilt = 6.420497752855;
    // wrist_reach is 1.45, the same number as the suffix of the _rbInfo label.
    RbtDa.wrist_reach = 1.45;
    RbtDa.wrist_hast_ax1 = 180.0;
    RbtDa.wrist_hast_procent = 0.7;
    RbtDa.wrist_Jlimit_5 = 0.65;
    RbtDa.wrist_Jlimit_6 = 0.48;
    RbtDa.wrist_acc5_tilt = 1.0;
    RbtDa.wrist_acc6_tilt = 1.0;
    RbtDa.wrist_phi2a = 90.0;
    RbtDa.wrist_phi2b = 90.0;
    RbtDa.wrist_L3_2b = 0.6;
    RbtDa.Lof_oarm = 0.0;
		}
		}
}
