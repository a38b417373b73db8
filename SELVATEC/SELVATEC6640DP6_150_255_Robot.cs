/*
 * Sets up one fixed robot model. The constructor runs the base RobotCalc constructor first, then
 * overwrites the label and fields of the inherited RbtDa object, so any base default not assigned
 * here is kept.
 */
using RobotCalc;
namespace SELVATEC
{
public class SELVATEC6640DP6_150_255_Robot : RobotCalc.RobotCalc
{
	public SELVATEC6640DP6_150_255_Robot():base()
	{
    		// Assigned after base(), so it replaces any label the base set.
    		_rbInfo="SELVATEC 6640DP6 -150/2.55";
		// Dividing by 1e3 scales down a thousandfold, e.g. 349/1e3 = 0.349.
		RbtDa.L_tilthus=349/1e3;
		// Dividing by 0.01 scales by one hundred, e.g. 9.65190204/0.01 ≈ 965.19.
		RbtDa.T5a_stat=9.65190204/0.01;
		RbtDa.T6b_stat=3.7323/0.01;
		RbtDa.T6c_stat=4.29/0.01;
		RbtDa.Acc5a=8;
		RbtDa.Acc6b=8;
		RbtDa.Acc6c=11;
		RbtDa.phi5=45;
		RbtDa.J0_xy=15;
		RbtDa.J0_z=15;
		RbtDa.T5a_acc=13.1332511118323/0.01;
		RbtDa.T6b_acc=4.60298073057405/0.01;
		RbtDa.T6c_acc=6.07110650235293/0.01;
		RbtDa.phi3=18;
		RbtDa.L3=1.1483854687422;
		RbtDa.T3_arm=14.4728639620856/0.01;
		// 0/0.01 is 0, as for each _arm_limit field.
		RbtDa.T3_arm_limit=0/0.01;
		RbtDa.T3_max=42.7575102994263/0.01;
		RbtDa.L_uarm=1075/1e3;
		RbtDa.phi2a=17;
		RbtDa.T2a_damp=-13.466/0.01;
		RbtDa.T2a_arm=27.9666125651929/0.01;
		RbtDa.T2a_arm_limit=0/0.01;
		RbtDa.T2a_max=48.6928212846666/0.01;
		RbtDa.phi2b=-65;
		RbtDa.T2b_damp=74.4170132632236/0.01;
		RbtDa.T2b_arm=-29.329296064411/0.01;
		RbtDa.T2b_arm_limit=0/0.01;
		RbtDa.T2b_max=57.435946039361/0.01;
		// Equals T2b_max, the larger of T2a_max and T2b_max.
		RbtDa.T2_max=57.435946039361/0.01;
		RbtDa.J5_max=195;
		RbtDa.J6_max=145;
		RbtDa.THW_max=160;
		RbtDa.THW_min=30;
		RbtDa.wrist_THW_max_0=0;
		RbtDa.wrist_THW_max_5=0;
		RbtDa.wrist_THW_max_20=0;
		RbtDa.wrist_phi_min=0.0174532925199433;
		RbtDa.wrist_Mmax_tilt=210;
		// Repeats T6b_stat, as wrist_T5_tilt repeats T5a_stat.
		RbtDa.wrist_T6_tilt=3.7323/0.01;
		RbtDa.wrist_T5_tilt=9.65190204/0.01;
		RbtDa.wrist_T3_tilt=28.2846463373408/0.01;
		RbtDa.wrist_T2a_tilt=34.1922087194737/0.01;
		RbtDa.wrist_T2b_tilt=12.3482288405484/0.01;
		RbtDa.wrist_Mcent_max=8.686711836/0.01;
		RbtDa.wrist_Tacc5_tilt=13.1332511118323/0.01;
		RbtDa.wrist_Tacc6_tilt=4.60298073057405/0.01;
		RbtDa.wrist_reach=2.55;
		RbtDa.wrist_hast_ax1=100;
		RbtDa.wrist_hast_procent=1;
		RbtDa.wrist_Jlimit_5=215;
		RbtDa.wrist_Jlimit_6=195;
		RbtDa.wrist_acc5_tilt=2.42;
		RbtDa.wrist_acc6_tilt=2;
		// Same angles as phi2a and phi2b.
		RbtDa.wrist_phi2a=17;
		RbtDa.wrist_phi2b=-65;
		RbtDa.wrist_L3_2b=1.15558359111935;
		RbtDa.T4_stat=9.85791204/0.01;
		RbtDa.Lof_oarm=200/1e3;

	}
}
}
