/*
 * Carries progress reports for a workflow that runs as a sequence of jobs, counting finished jobs
 * against the total along with the current stage. A report also holds the current job's state and
 * kind, its in-job progress (JobProgress), its outcome (JobResult) and an event with metadata
 * (JobEvent). Two constructors serve two kinds of report: one for a single job's progress and one
 * for workflow-level settings such as parallel execution, a callback and authentication info.
 * ToString flattens everything set into one tab-separated line, adding image paths and error info
 * when a result is present.
 */
using System;
using System.Collections.Generic;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Metadata;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Error;

namespace Elravo.Functions.WF
{
    // 일 단위 프로그레스 상태 정보
    public class WorkflowProgress
    {
        /// <summary>
        /// 작업 개수
        /// </summary>
        public int TotalJobNum { get; set; }
        /// <summary>
        /// 현재 작업 넘버(작업단위)
        /// </summary>
        public int CurrentJobNum { get; set; }
        /// <summary>
        /// 전체 Stage
        /// </summary>
        public WorkflowStage Stage { get; set; }
        /// <summary>
        /// Job내의 작업을 병렬로 수행 (Stage는 Deliver)
        /// </summary>
        public Boolean IsJobExecutedInParallel { get; set; }

        /// <summary>
        /// JobEvent전단계의 작업스테이지
        /// </summary>
        public JobState JobState { get; set; }

        /// <summary>
        /// 현재 수행된 작업 Type
        /// </summary>
        public JobKind JobKind { get; set; }

        /// <summary>
        /// 2WIN1CODE 콜백을 처리하기 위한 콜백 델리게이트
        /// </summary>
        public Action TwoInOneCallback { get; private set; }

        public UserAuthenticationInfo userAuthenticationInfo { get; private set; }

        public bool IsPullWorkflow { get; set; }

        /// <summary>
        /// Job의 상태 (작업 시작, 진행, 종료)
        /// </summary>
        public JobEvent JobEvent { get; set; }

        /// <summary>
        /// dxs, dxp 등의 단일작업 내의 진행
        /// </summary>
        public JobProgress JobProgress { get; set; }

        /// <summary>
        /// dxs, dxp 등의 단일작업 결과
        /// </summary>
        public JobResult JobResult { get; set; }

        /// <summary>
        /// Uses integer division, so the value truncates: 1 of 3 jobs gives 100 / 3 = 33. A zero
        /// total returns 0 rather than dividing by zero.
        /// </summary>
        public int Percentage
        {
            get
            {
                if (TotalJobNum == 0)
                    return 0;
                else
                    return (100 * CurrentJobNum) / TotalJobNum;
            }
        }

        /// <summary>
        /// Per-job report; TwoInOneCallback and userAuthenticationInfo stay null, IsPullWorkflow
        /// stays false, and JobResult and JobEvent are left for the caller to set.
        /// </summary>
        public WorkflowProgress(int totalJobNum, int currentJobNum, WorkflowStage stage, JobState jobState, JobKind jobKind, JobProgress jobProgress)
        {
            this.TotalJobNum = totalJobNum;
            this.CurrentJobNum = currentJobNum;
            this.Stage = stage;
            this.JobState = jobState;
            this.JobKind = jobKind;
            this.JobProgress = jobProgress;
            this.IsJobExecutedInParallel = false;
        }

        /// <summary>
        /// Workflow-level report; JobState and JobKind keep their enum defaults, JobProgress stays
        /// null, and IsPullWorkflow defaults to true, unlike the other constructor.
        /// </summary>
        public WorkflowProgress(int totalJobNum, int currentJobNum, WorkflowStage stage, Boolean isJobExecutedInParallel = false, Action twoInOneCallback = null, UserAuthenticationInfo userAuthenticationInfo = null, bool isPullWorkflow = true)
        {
            this.TotalJobNum = totalJobNum;
            this.CurrentJobNum = currentJobNum;
            this.Stage = stage;
            this.IsJobExecutedInParallel = isJobExecutedInParallel;
            this.TwoInOneCallback = twoInOneCallback;
            this.userAuthenticationInfo = userAuthenticationInfo;
            this.IsPullWorkflow = isPullWorkflow;
        }

        public override string ToString()
        {
            Stage.ToString("G");
            JobState.ToString("G");
            // The "G" format writes enum values by name, giving for example "WorkflowStage
            // Deliver:2/5" followed by the job state and kind.
            string result = string.Format("WorkflowStage {0}:{1}/{2}\tJobState:{3}\tJobKind:{4}", Stage.ToString("G"), this.CurrentJobNum, this.TotalJobNum, this.JobState.ToString("G"), JobKind.ToString("G"));
            if (JobProgress != null)
            {
                result += string.Format("\tJobProgress:{0}%", this.JobProgress.Percentage);
                if (JobProgress.ImageInfo != null)
                {
                    result += "\tImagePath" + this.JobProgress.ImageInfo;
                }
            }
            if (JobResult != null)
            {
                result += string.Format("\tJobResult");
                // Each path goes on its own line, numbered from 0, after an "images" header line;
                // an empty list adds nothing past the "JobResult" label.
                if (JobResult.ImagePathArray != null && this.JobResult.ImagePathArray.Count > 0)
                {
                    result += Environment.NewLine + "images" + Environment.NewLine;
                    for (int i = 0; i < JobResult.ImagePathArray.Count; i++)
                    {
                        result += "\tImagePath " + i.ToString() + ":" + JobResult.ImagePathArray[i] + Environment.NewLine;
                    }
                }
                if (JobResult.ElravoErrorInfo != null)
                {
                    result += JobResult.ElravoErrorInfo.ToString();
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Pairs a job event type with the metadata that goes with it.
    /// </summary>
    public class JobEvent
    {
        public JobEventType Event { get; set; }
        public IMetadata Metadata { get; set; }

        public JobEvent(JobEventType type, IMetadata metadata)
        {
            Event = type;
            this.Metadata = metadata;
        }
    }

    public class JobProgress
    {
        public int TotalNum { get; set; }
        public int CurrentNum { get; set; }
        /// <summary>
        /// Same truncating rule as the workflow percentage: 7 of 8 gives 87, and a zero total gives
        /// 0.
        /// </summary>
        public int Percentage
        {
            get
            {
                if (TotalNum == 0)
                    return 0;
                else
                    return (100 * CurrentNum) / TotalNum;
            }
        }

        public string ImageInfo { get; set; }
    }

    public class JobResult
    {
        public List<string> ImagePathArray { get; set; }
        public ElravoErrorInfo ElravoErrorInfo { get; set; }

        public JobResult()
        {
            // Starting with an empty list lets callers add paths without a null check.
            ImagePathArray = new List<string>();
        }
    }
}
