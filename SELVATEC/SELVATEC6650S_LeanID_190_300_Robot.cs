/*
 * Fills the inherited RbtDa fields and the _rbInfo label with fixed constants for one robot model,
 * so the shared calculation base class holds this model's figures once the object is built.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    /// <summary>
    /// The base type is written as RobotCalc.RobotCalc because the namespace and the class share
    /// the name RobotCalc.
    /// </summary>
    public class SELVATEC6650S_LeanID_190_300_Robot : RobotCalc.RobotCalc
    {
       /// <summary>
       /// The base constructor runs first, so each value assigned below replaces whatever RbtDa
       /// held after it.
       /// </summary>
       public SELVATEC6650S_LeanID_190_300_Robot(): base()
		{
			_rbInfo = "SELVATEC 6650S-190/3.0 LeanID";
			RbtDa.L_tilthus =0.349;
			RbtDa.T5a_stat =1258.7133301787;
			RbtDa.T6b_stat =558.182399092626;
			RbtDa.T6c_stat =639.259063075096;
			RbtDa.Acc5a =8;
			RbtDa.Acc6b =8;
			RbtDa.Acc6c =11;
			RbtDa.phi5 =45;
			RbtDa.J0_xy =15;
			RbtDa.J0_z =15;
			RbtDa.T5a_acc =1706.90199481886;
			RbtDa.T6b_acc =651.733011483858;
			RbtDa.T6c_acc =864.166473756114;
			RbtDa.phi3 =16;
			RbtDa.L3 =1.15336895877293;
			RbtDa.T3_arm =1498.77412692851;
			RbtDa.T3_arm_limit =0;
			RbtDa.T3_max =5036.92419388067;
			RbtDa.L_uarm =1.28;
			RbtDa.phi2a =43;
			RbtDa.T2a_damp =-5609.1;
			RbtDa.T2a_arm =5606.46643572258;
			RbtDa.T2a_arm_limit =0;
			RbtDa.T2a_max =5480.24282891209;
			RbtDa.phi2b =-40;
			RbtDa.T2b_damp =5260;
			RbtDa.T2b_arm =-2382.91134724122;
			RbtDa.T2b_arm_limit =0;
			RbtDa.T2b_max =4630.22453073685;
			// T2_max repeats the larger of T2a_max (5480.24…) and T2b_max (4630.22…).
			RbtDa.T2_max =5480.24282891209;
			RbtDa.J5_max =250;
			RbtDa.J6_max =185;
			RbtDa.THW_max =200;
			RbtDa.THW_min =40;
			RbtDa.wrist_THW_max_0 =0;
			RbtDa.wrist_THW_max_5 =0;
			RbtDa.wrist_THW_max_20 =0;
			// 0.0174532925199433 equals π/180.
			RbtDa.wrist_phi_min =0.0174532925199433;
			RbtDa.wrist_Mmax_tilt =235;
			// wrist_T6_tilt, wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T6b_stat, T5a_acc and
			// T6b_acc, so a change to one needs the matching change here.
			RbtDa.wrist_T6_tilt =558.182399092626;
			RbtDa.wrist_T5_tilt =889.910324436339;
			RbtDa.wrist_T3_tilt =3538.15006695215;
			RbtDa.wrist_T2a_tilt =5482.87639318951;
			RbtDa.wrist_T2b_tilt =1753.13587797806;
			RbtDa.wrist_Mcent_max =889.910324436339;
			RbtDa.wrist_Tacc5_tilt =1706.90199481886;
			RbtDa.wrist_Tacc6_tilt =651.733011483858;
			RbtDa.wrist_reach =3;
			RbtDa.wrist_hast_ax1 =100;
			RbtDa.wrist_hast_procent =0.85;
			RbtDa.wrist_Jlimit_5 =275;
			RbtDa.wrist_Jlimit_6 =250;
			RbtDa.wrist_acc5_tilt =2.42;
			RbtDa.wrist_acc6_tilt =2;
			RbtDa.wrist_phi2a =43;
			RbtDa.wrist_phi2b =-40;
			RbtDa.wrist_L3_2b =1.08943402382372;

			RbtDa.T4_stat =1284.74154429611;
			RbtDa.Lof_oarm =0.2;
		}
    }
}
